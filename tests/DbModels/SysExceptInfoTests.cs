using System;
using System.IO;
using System.Linq;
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

            // other tests log to the same file meanwhile: look only at the lines of this exception
            string[] lines = File.ReadAllLines(LogOf(SysExceptInfo.ExceptLogName));
            // the full write gives the message, then the exception text with its stack (the
            // throwing method); the short write gives the message alone
            Assert.Equal(3, lines.Count(l => l.EndsWith("System.InvalidOperationException: boom " + marker)));
            Assert.Contains(lines, l => l.Contains(nameof(ExceptionsGoToTheExceptionLogWithOrWithoutTheirStack)));

            // logging from a catch block never throws, whatever it is given
            new SysExceptInfo(null).WriteExceptLogToTxt();
            SysExceptInfo.WriteLogToTxt(null, null);
        }
    }
}
