using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Db_Services;
using Xunit;
using ZendeVia.FunModule;

namespace Tests.Devices
{
    /// <summary>
    /// SystemCfg.ini as Form_Sys_ParamConfig reads and writes it through FunIniInfo (kernel32's
    /// private-profile calls; on Mono the stand-in in stubs/native), and TCCCONFIG.XML, which its save
    /// rewrites through DB_ConnectMng.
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

        /// <summary>
        /// Saving the park name rewrites TCCCONFIG.XML (beside the test host here, put back after): the settings
        /// loaded from it at the start that the save does not set itself stay in it.
        /// </summary>
        [Fact]
        public void ParkNameSaveKeepsTheOtherConfigSettings()
        {
            string file = (string)typeof(DB_ConnectMng).GetProperty("configFileName", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            Hashtable config = (Hashtable)DB_ConnectMng.htConfig.Clone();
            try
            {
                File.WriteAllText(file, "<Config><UnitName>P1</UnitName><Total>1</Total><ZeroMoney>1</ZeroMoney></Config>");
                DB_ConnectMng.GetConfigStringFromXml();
                Assert.True(DB_ConnectMng.SaveConfigStringToXml("P2", "1", "0"));
                Assert.Equal("1", DB_ConnectMng.GetTotalStringFromXml());
                Assert.True(DB_ConnectMng.SaveConfigStringToXml("P3"));
                Assert.Equal("1", DB_ConnectMng.GetTotalStringFromXml());
                DB_ConnectMng.htConfig.Clear();
                DB_ConnectMng.GetConfigStringFromXml();
                Assert.Equal(new object[] { "P3", "1" }, new[] { DB_ConnectMng.htConfig["UnitName"], DB_ConnectMng.htConfig["ZeroMoney"] });
            }
            finally
            {
                if (saved == null) File.Delete(file); else File.WriteAllText(file, saved);
                DB_ConnectMng.htConfig = config;
            }
        }
    }
}
