// The tests share one database (the SQL Server stand-in), the program's log files and local ports: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
    static class TestSettings
    {
        /// <summary>
        /// Before any test, the settings file the program reads beside the running executable (here the test host)
        /// names a database of the tests' own, so the program's Park81 keeps only what the program writes.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void UseTheTestsDatabase()
        {
            Db_Services.DB_ConnectMng.SaveDbConnectStringToXml(new[] { ".", "Park81Tests", "Sa", "" });
        }
    }
}
