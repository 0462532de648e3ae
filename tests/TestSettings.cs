// The tests share one database (the SQL Server stand-in), the program's log files and local ports: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
