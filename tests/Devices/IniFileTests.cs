using System;
using System.IO;
using Xunit;
using ZendeVia.FunModule;

namespace Tests.Devices
{
    /// <summary>
    /// SystemCfg.ini as Form_Sys_ParamConfig reads and writes it through FunIniInfo (kernel32's
    /// private-profile calls; on Mono the stand-in in stubs/native).
    /// </summary>
    public class IniFileTests
    {
        [Fact]
        public void SettingsWrittenAreReadBackAndMissingOnesGiveTheDefault()
        {
            string file = Path.Combine(Path.GetTempPath(), "SystemCfg_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                Assert.Equal("", FunIniInfo.ReadIniString("AutoInfo", "AutoRun", "", file));
                Assert.NotEqual(0, FunIniInfo.WriteIniString("AutoInfo", "AutoRun", "1", file));
                Assert.NotEqual(0, FunIniInfo.WriteIniString("AutoInfo", "AutoLogin", "0", file));
                Assert.NotEqual(0, FunIniInfo.WriteIniString("AutoInfo", "AutoRun", "0", file));

                Assert.Equal("0", FunIniInfo.ReadIniString("AutoInfo", "AutoRun", "", file));
                Assert.Equal("0", FunIniInfo.ReadIniString("autoinfo", "AUTOLOGIN", "", file));
                Assert.Equal("8080", FunIniInfo.ReadIniString("AutoInfo", "Port", "8080", file));
                Assert.Equal("", FunIniInfo.ReadIniString("Other", "AutoRun", "", file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
