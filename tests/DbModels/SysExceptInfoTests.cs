using System;
using System.IO;
using Db_Models;
using Xunit;

namespace Tests.DbModels
{
    public class SysExceptInfoTests
    {
        private static string LogOf(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".txt");
        }

        [Fact]
        public void MessagesAreAppendedToTheNamedLogBesideTheProgram()
        {
            string name = "test_" + Guid.NewGuid().ToString("N");
            SysExceptInfo.WriteLogToTxt(name, "第一行");
            SysExceptInfo.WriteLogToTxt(name, "second");

            string[] lines = File.ReadAllLines(LogOf(name));
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("第一行", lines[0]);
            Assert.EndsWith("second", lines[1]);
            File.Delete(LogOf(name));

            // a device IP or a name with a path separator still gets a file of its own
            SysExceptInfo.WriteLogToTxt("127.0.0.1/" + name, "x");
            Assert.True(File.Exists(LogOf("127.0.0.1_" + name)));
            File.Delete(LogOf("127.0.0.1_" + name));
        }

        [Fact]
        public void ExceptionsGoToTheExceptionLogWithOrWithoutTheirStack()
        {
            string marker = Guid.NewGuid().ToString("N");
            Exception caught;
            try { throw new InvalidOperationException("boom " + marker); }
            catch (Exception ex) { caught = ex; }

            new SysExceptInfo(caught).WriteExceptLogToTxt();
            new SysExceptInfo(caught).WriteExceptLogToTxt(false);

            string[] lines = File.ReadAllLines(LogOf(SysExceptInfo.ExceptLogName));
            int full = Array.FindIndex(lines, l => l.EndsWith("System.InvalidOperationException: boom " + marker));
            Assert.True(full >= 0);
            // the full write carries the stack (the throwing method) ...
            Assert.Contains(nameof(ExceptionsGoToTheExceptionLogWithOrWithoutTheirStack), string.Join("\n", lines, full, lines.Length - full));
            // ... the short one, written last, is the message alone
            Assert.EndsWith("System.InvalidOperationException: boom " + marker, lines[lines.Length - 1]);
            Assert.NotEqual(full, lines.Length - 1);

            // logging from a catch block never throws, whatever it is given
            new SysExceptInfo(null).WriteExceptLogToTxt();
            SysExceptInfo.WriteLogToTxt(null, null);
        }
    }
}
