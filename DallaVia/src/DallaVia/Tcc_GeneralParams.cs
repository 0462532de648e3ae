/*
 * Serves parking settings from a static in-memory list of name/value rows, which is loaded once
 * from Tcc_GeneralInfoService. Each property turns one row into a typed value with a default, and
 * many of them also enforce an allowed range. Every property reads through GetTccGeneralParam,
 * which fills the list on first use, so a setting changed in the database is not seen until
 * GetTccGeneralList runs again. Flags are true only when the stored text is exactly "1". Two
 * methods instead query a camera through IPNC_SDK, building the request in the shared static
 * itcMsg and itcMsgBuffer, so each call overwrites the message state the previous one left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
namespace DallaVia
{
    public class Tcc_GeneralParams
    {
        public Tcc_GeneralParams()
        {

        }
        /// <summary>
        /// Cache of all parameter rows. It stays empty until the first lookup or an explicit
        /// GetTccGeneralList call, and a reload replaces it as a whole.
        /// </summary>
        public static List<Tcc_GeneralInfo> TccGeneralList = new List<Tcc_GeneralInfo>();
        /// <summary>
        /// Request and reply message shared by both camera queries; each query rebuilds it from
        /// itcMsgBuffer before use.
        /// </summary>
        public static  IPNC_SDK.S_IPNC_Dev_Itc_Msg itcMsg = new IPNC_SDK.S_IPNC_Dev_Itc_Msg();
        /// <summary>
        /// Sized to the marshalled size of the message struct, so converting the cleared buffer
        /// back yields a blank message of the right layout.
        /// </summary>
        public static byte[] itcMsgBuffer = new byte[System.Runtime.InteropServices.Marshal.SizeOf(itcMsg)];

        /// <summary>
        /// Replaces the cache with a fresh read; later lookups see edited parameters only after
        /// this runs.
        /// </summary>
        public static void GetTccGeneralList()
        {
            TccGeneralList = Tcc_GeneralInfoService.GetTccGeneralList();
        }
        public static string GetTccGeneralParam(string paramDataName)
        {
            // Lazy load. If the database returns no rows the list stays empty, and every lookup
            // repeats this read.
            if (TccGeneralList.Count() == 0)
            {
                GetTccGeneralList();
            }
            Tcc_GeneralInfo info = null;
            // Names are compared exactly and case-sensitively; if a name appears more than once,
            // the first row in list order wins.
            var infoList = from p in TccGeneralList where p.ParamName == paramDataName select p;
            if (infoList.Count() > 0)
            {
                info = infoList.First();
            }
            // A missing row and a null value both come back as an empty string, which is what the
            // properties below test against. A stored empty string is returned as is.
            if (info != null && info.ParamData != null)
                return info.ParamData;
            else
                return string.Empty;
        }

        /// <summary>
        /// Reads LinePassClose as comma-separated text in the order flag, mode, password. Example:
        /// "1,2,abc" returns true with PwMode 2 and PassWord "abc"; "1" alone returns true with
        /// mode 0 and an empty password; "0,2,abc" returns false.
        /// </summary>
        public static bool GetLinePassClose(ref Byte PwMode, ref string PassWord)
        {
            // The outputs are reset first so that every exit path, including a swallowed
            // exception, leaves them defined.
            PassWord = "";
            PwMode = 0;
            bool isClose = false;
            try
            {
                String closePass = Tcc_GeneralParams.GetTccGeneralParam("LinePassClose");
                if ((closePass != null) && (closePass.Length > 0))
                {
                    String[] closePassArray = closePass.Split(',');
                    if (closePassArray[0].Equals("1"))
                    {
                        isClose = true;
                        // Mode and password are taken only when at least three fields exist; a
                        // two-field value keeps the reset values.
                        if (closePassArray.Length > 2)
                        {
                            // isClose is already true at this point. If the mode is not a number
                            // from 0 to 255, the exception is swallowed and the method still
                            // returns true, with PwMode 0 and an empty password.
                            PwMode = Byte.Parse(closePassArray[1]);
                            PassWord = closePassArray[2];
                        }
                    }
                }
            }
            catch
            {
            }
            return isClose;
        }

        /// <summary>
        /// Same lookup as the one-argument overload, but a missing, null or empty value all fall
        /// back to defaultValue. This gives callers that int.Parse the result a parsable value when
        /// the row is unset.
        /// </summary>
        public static string GetTccGeneralParam(string paramDataName, string defaultValue)
        {
            if (TccGeneralList.Count() == 0)
            {
                GetTccGeneralList();
            }
            Tcc_GeneralInfo info = null;
            var infoList = from p in TccGeneralList where p.ParamName == paramDataName select p;
            if (infoList.Count() > 0)
            {
                info = infoList.First();
            }
            if (info != null && info.ParamData != null && !info.ParamData.Equals(""))
                return info.ParamData;
            else
                return defaultValue;
        }

        public static bool IsEnableETCPay
        {
            get
            {
                return GetTccGeneralParam("IsEnableETCPay") == "1";
            }

        }

        public static string ETCServerIP
        {
            get
            {
                return GetTccGeneralParam("ETCServerIP");
            }
        }

        public static string ETCServerPort
        {
            get
            {
                return GetTccGeneralParam("ETCServerPort");
            }
        }

        /// <summary>
        /// Maps the stored number to a byte code by adding 32 when it is below 9: "3" gives 35, and
        /// negatives are offset the same way. An empty value, or any number of 9 or more, gives 55.
        /// Non-numeric text makes int.Parse throw to the caller.
        /// </summary>
        public static byte InStunt
        {
            get
            {
                int ret = 0;
                string ress = GetTccGeneralParam("InStunt");
                if (ress.Equals(""))
                {
                    return 55;
                }
                int res = int.Parse(ress);
                if (res < 9)
                {
                    ret = 32 + res;
                    return (byte)(ret);
                }
                else
                {
                    return 55;
                }
            }
        }
        /// <summary>
        /// Offsets the stored number by 0x20 (32): "5" gives 37, and the default "0" gives 32. The
        /// cast keeps only the low byte, and non-numeric text throws from int.Parse.
        /// </summary>
        public static Byte StopTime
        {
            get
            {
                String param = GetTccGeneralParam("StopTime", "0");
                int paramInt = int.Parse(param);
                return (Byte)(0x20 + paramInt);
            }
        }

        public static string ShowWordStr
        {
            get
            {
                return GetTccGeneralParam("ShowWord", "");
            }
        }
        /// <summary>
        /// ShowLen and ShowWellcome return 0 when unset, but throw on non-numeric text because they
        /// use int.Parse.
        /// </summary>
        public static int ShowLen
        {
            get
            {
                return int.Parse(GetTccGeneralParam("ShowLen", "0"));
            }
        }
        public static int ShowWellcome
        {
            get
            {
                return int.Parse(GetTccGeneralParam("ShowWellcome", "0"));
            }
        }
        /// <summary>
        /// Reads the StopCount row, caps it at 200 and adds 0x20. For example, "50" gives 82 and
        /// "300" gives 232, which is the largest value a non-negative setting can produce.
        /// </summary>
        public static Byte ShowTime
        {
            get
            {
                String param = GetTccGeneralParam("StopCount", "50");
                int paramInt = int.Parse(param);
                if (paramInt > 200)
                {
                    paramInt = 200;
                }
                return (Byte)(0x20 + paramInt);
            }
        }
        /// <summary>
        /// Passed through as a raw byte, so only the low eight bits of the parsed number survive.
        /// </summary>
        public static Byte RollSpeed
        {
            get
            {
                String param = GetTccGeneralParam("RollSpeed", "0");
                int paramInt = int.Parse(param);
                return (Byte)(paramInt);
            }
        }

        /// <summary>
        /// DynmicShowTime and VehicleNoShowTime both default to 30 when unset and are narrowed to
        /// Int16.
        /// </summary>
        public static Int16 DynmicShowTime
        {
            get
            {
                String param = GetTccGeneralParam("DynmicShowTime", "30");
                int paramInt = int.Parse(param);
                return (Int16)paramInt;
            }
        }
        public static Int16 VehicleNoShowTime
        {
            get
            {
                String param = GetTccGeneralParam("VehicleNoShowTime", "30");
                int paramInt = int.Parse(param);
                return (Int16)paramInt;
            }
        }
        /// <summary>
        /// The four colour codes are raw bytes; ColorOne, ColorThree and ColorFour default to 1,
        /// and ColorTwo defaults to 0.
        /// </summary>
        public static Byte ColorOne
        {
            get
            {
                String param = GetTccGeneralParam("ColorOne", "1");
                int paramInt = int.Parse(param);
                return (Byte)(paramInt);
            }
        }

        public static Byte ColorTwo
        {
            get
            {
                String param = GetTccGeneralParam("ColorTwo", "0");
                int paramInt = int.Parse(param);
                return (Byte)(paramInt);
            }
        }

        public static Byte ColorThree
        {
            get
            {
                String param = GetTccGeneralParam("ColorThree", "1");
                int paramInt = int.Parse(param);
                return (Byte)(paramInt);
            }
        }
        public static Byte ColorFour
        {
            get
            {
                String param = GetTccGeneralParam("ColorFour", "1");
                int paramInt = int.Parse(param);
                return (Byte)(paramInt);
            }
        }


        //收费金额小数位数
        public static Byte MoneyDecimal
        {
            get
            {
                Byte paramInt = 0;
                // TryParse leaves 0 for empty, non-numeric or out-of-byte-range text, so an unset
                // value means no decimal places.
                String param = GetTccGeneralParam("MoneyDecimal");
                Byte.TryParse(param, out paramInt);
                if (paramInt < 0)
                    paramInt = 0;
                return (Byte)(paramInt);
            }
        }

        public static string FirstVehicleNo
        {
            get
            {
                String param = GetTccGeneralParam("FirstVehicleNo");
                return (String)(param);
            }
        }

        /// <summary>
        /// This flag and the plain flags below are true only for exactly "1"; empty, "0" or any
        /// other text means off.
        /// </summary>
        public static bool InQueueModel
        {
            get
            {
                string param = GetTccGeneralParam("InQueueModel");
                return (param == "1");
            }
        }
        public static bool OutQueueModel
        {
            get
            {
                string param = GetTccGeneralParam("OutQueueModel");
                return (param == "1");
            }
        }
        public static bool ProessPMByArea
        {
            get
            {
                string param = GetTccGeneralParam("ProgressPMByArea");
                return (param == "1");
            }
        }
        public static bool CameraTC
        {
            get
            {
                string param = GetTccGeneralParam("CameraTC");
                return (param == "1");
            }
        }
        public static bool MoneyNoDialog
        {
            get
            {
                // Unlike the other flags, a failure while reading this setting is logged and
                // treated as off.
                String param = String.Empty;
                try
                {
                    param = GetTccGeneralParam("MoneyNoDialog");
                }
                catch (Exception ex)
                {
                    SysExceptInfo sei = new SysExceptInfo(ex);
                    sei.WriteExceptLogToTxt();

                }
                return (param == "1");
            }
        }
        public static int MoneyDialogType
        {
            get
            {
                // TryParse yields 0 for missing or invalid text, and negatives are forced to 0, so
                // the result is never below zero. LineNoMoneyNotIn and LineOverTimeDays follow the
                // same rule.
                Int32 paramInt = 0;
                String param = GetTccGeneralParam("MoneyDialogType");
                Int32.TryParse(param, out paramInt);
                if (paramInt < 0)
                    paramInt = 0;
                return (int)(paramInt);
            }
        }
        #region 临停
        public static int LineNoMoneyNotIn
        {
            get
            {
                Int32 paramInt = 0;
                String param = GetTccGeneralParam("LineNoMoneyNotIn");
                Int32.TryParse(param, out paramInt);
                if (paramInt < 0)
                    paramInt = 0;
                return (int)(paramInt);
            }
        }
        public static int LineOverTimeDays
        {
            get
            {
                Int32 paramInt = 0;
                String param = GetTccGeneralParam("LineOverTimeDays");
                Int32.TryParse(param, out paramInt);
                if (paramInt < 0)
                    paramInt = 0;
                return (int)(paramInt);
            }
        }
        public static bool OtherDisplayNoCN
        {
            get
            {
                string param = GetTccGeneralParam("OtherDisplayNoCN");
                return (param == "1");
            }
        }
        public static bool LineTempZero
        {
            get
            {
                string param = GetTccGeneralParam("LineTempZero");
                return (param == "1");
            }
        }

        public static bool OtherPlayCarnum
        {
            get
            {
                string param = GetTccGeneralParam("OtherPlayCarnum");
                return (param == "1");
            }
        }

        public static bool OtherPlayTime
        {
            get
            {
                string param = GetTccGeneralParam("OtherPlayTime");
                return (param == "1");
            }
        }
        #endregion

        #region 2011-04-13 重复入场收费设置参数
        public static bool AllowTempCarRepeatIn
        {
            get
            {
                string param = GetTccGeneralParam("AllowTempCarRepeatIn");
                return (param == "1");
            }
        }
        public static int RepeatInDealMethod
        {
            get
            {
                // Numbers outside 0 to 3 become 1. A missing or non-numeric value gives 0 rather
                // than 1, because TryParse overwrites the initial 1 with 0 when it fails.
                Int32 paramInt = 1;
                String param = GetTccGeneralParam("RepeatInDealMethod");
                Int32.TryParse(param, out paramInt);
                if (paramInt < 0 || paramInt > 3)
                    paramInt = 1;
                return (int)(paramInt);
            }
        }
        #endregion

        #region 修改固定收费按时段固定收费
        public static bool MoneyFixOverTime
        {
            get
            {
                string param = GetTccGeneralParam("MoneyFixOverTime");
                return (param == "1");
            }
        }
        #endregion

        public static bool ArmyVehicleNoFree
        {
            get
            {
                string param = GetTccGeneralParam("ArmyVehicleNoFree");
                return (param == "1");
            }
        }
        /// <summary>
        /// Unlike the plain flags, an unset value counts as on; only a stored value other than "1"
        /// turns this off.
        /// </summary>
        public static bool InFirstNumInUse
        {
            get
            {
                string param = GetTccGeneralParam("InFirstNumInUse");
                if (param == string.Empty)
                {
                    param = "1";

                }
                return (param == "1");
            }
        }
        public static int InMatchModel
        {
            get
            {
                // Accepts 0, 1 or 2, and an unset value becomes 2. An out-of-range number such as
                // "5" becomes 2, but non-numeric text parses to 0, which is in range and is
                // returned as 0.
                int ret = 2;
                string ress = GetTccGeneralParam("InMatchModel");
                if (ress == string.Empty)
                {
                    ress = "2";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 2)
                {
                    ret = 2;
                }
                return ret;
            }
        }
        public static int InMatchPrecision
        {
            get
            {
                // Accepts 4 to 6 with default 6, so "5" returns 5. Anything else falls back to 6,
                // including non-numeric text, which parses to 0 and fails the range check.
                int ret = 6;
                string ress = GetTccGeneralParam("InMatchPrecision");
                if (ress == string.Empty)
                {
                    ress = "6";
                }
                int.TryParse(ress, out ret);
                if (ret < 4 || ret > 6)
                {
                    ret = 6;
                }
                return ret;
            }
        }


        /// <summary>
        /// Same 0 to 2 range and default 2 as InMatchModel, applied to the dual-camera setting.
        /// </summary>
        public static int DoubleCarmraMatchModel
        {
            get
            {
                int ret = 2;
                string ress = GetTccGeneralParam("DoubleCarmraMatchModel");
                if (ress == string.Empty)
                {
                    ress = "2";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 2)
                {
                    ret = 2;
                }
                return ret;
            }
        }
        /// <summary>
        /// Same 4 to 6 range and default 6 as InMatchPrecision, applied to the dual-camera setting.
        /// </summary>
        public static int DoubleCarmraMatchPrecision
        {
            get
            {
                int ret = 6;
                string ress = GetTccGeneralParam("DoubleCarmraMatchPrecision");
                if (ress == string.Empty)
                {
                    ress = "6";
                }
                int.TryParse(ress, out ret);
                if (ret < 4 || ret > 6)
                {
                    ret = 6;
                }
                return ret;
            }
        }

        /// <summary>
        /// As with InFirstNumInUse, an unset value counts as on.
        /// </summary>
        public static bool DoubleCarmraFirstNumInUse
        {
            get
            {
                string param = GetTccGeneralParam("DoubleCarmraFirstNumInUse");
                if (param == string.Empty)
                {
                    param = "1";

                }
                return (param == "1");
            }
        }
        public static bool InMatchDialog
        {
            get
            {
                string param = GetTccGeneralParam("InMatchDialog");
                return (param == "1");
            }

        }
        public static bool UnBlueCarInShowDialog
        {
            get
            {
                string param = GetTccGeneralParam("UnBlueCarInShowDialog");
                return (param == "1");
            }
        }
        public static int ForbidRepeatInTime
        {
            get
            {
                // Accepts 0 to 9999 with default 3. "10000" and "-1" both become 3, while
                // non-numeric text becomes 0. ForbidRepeatOutTime, InvalidateCarnumTime and
                // InvalidateSameCarnumTime use the same rule.
                int ret = 3;
                string ress = GetTccGeneralParam("ForbidRepeatInTime");
                if (ress == string.Empty)
                {
                    ress = "3";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 9999)
                {
                    ret = 3;
                }
                return ret;
            }
        }



        /// <summary>
        /// Same unset-means-on rule as InFirstNumInUse.
        /// </summary>
        public static bool OutFirstNumInUse
        {
            get
            {
                string param = GetTccGeneralParam("OutFirstNumInUse");
                if (param == string.Empty)
                {
                    param = "1";

                }
                return (param == "1");
            }

        }
        public static int OutMatchModel
        {
            get
            {
                // Same 0 to 2 rule as InMatchModel, for the exit side.
                int ret = 2;
                string ress = GetTccGeneralParam("OutMatchModel");
                if (ress == string.Empty)
                {
                    ress = "2";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 2)
                {
                    ret = 2;
                }
                return ret;
            }
        }
        public static int OutMatchPrecision
        {
            get
            {
                // Same 4 to 6 rule as InMatchPrecision, for the exit side.
                int ret = 6;
                string ress = GetTccGeneralParam("OutMatchPrecision");
                if (ress == string.Empty)
                {
                    ress = "6";
                }
                int.TryParse(ress, out ret);
                if (ret < 4 || ret > 6)
                {
                    ret = 6;
                }
                return ret;
            }
        }

        public static bool OutMatchDialog
        {
            get
            {
                string param = GetTccGeneralParam("OutMatchDialog");
                return (param == "1");
            }

        }
        public static bool UnBlueCarOutShowDialog
        {
            get
            {
                string param = GetTccGeneralParam("UnBlueCarOutShowDialog");
                return (param == "1");
            }
        }
        public static int ForbidRepeatOutTime
        {
            get
            {
                int ret = 3;
                string ress = GetTccGeneralParam("ForbidRepeatOutTime");
                if (ress == string.Empty)
                {
                    ress = "3";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 9999)
                {
                    ret = 3;
                }
                return ret;
            }
        }


        public static int InvalidateCarnumTime
        {
            get
            {
                int ret = 3;
                string ress = GetTccGeneralParam("InvalidateCarnumTime");
                if (ress == string.Empty)
                {
                    ress = "3";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 9999)
                {
                    ret = 3;
                }
                return ret;
            }
        }

        public static int InvalidateSameCarnumTime
        {
            get
            {
                int ret = 3;
                string ress = GetTccGeneralParam("InvalidateSameCarnumTime");
                if (ress == string.Empty)
                {
                    ress = "3";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 9999)
                {
                    ret = 3;
                }
                return ret;
            }
        }

        public static bool LineFixFullToTemp
        {
            get
            {
                string param = GetTccGeneralParam("LineFixFullToTemp");
                return (param == "1");
            }
        }
        public static bool LineTempAutoToFix
        {
            get
            {
                string param = GetTccGeneralParam("LineTempAutoToFix");
                return (param == "1");
            }
        }


        public static int TwoCameraRecogniseInterval
        {
            get
            {
                // Accepts 0 to 180 with default 1, so "200" becomes 1 and non-numeric text becomes
                // 0.
                int ret = 1;
                string ress = GetTccGeneralParam("TwoCameraRecogniseInterval");
                if (ress == string.Empty)
                {
                    ress = "1";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 180)
                {
                    ret = 1;
                }
                return ret;
            }
        }





        public static bool MonthAPay
        {
            get
            {
                // The one-argument lookup never returns null, so Equals on a missing row returns
                // false instead of throwing.
                return (GetTccGeneralParam("MonthA").Equals("1"));
            }
        }
        public static bool MonthBPay
        {
            get
            {
                return (GetTccGeneralParam("MonthB").Equals("1"));
            }
        }
        public static bool MonthCPay
        {
            get
            {
                return (GetTccGeneralParam("MonthC").Equals("1"));
            }
        }
        public static bool MonthDPay
        {
            get
            {
                return (GetTccGeneralParam("MonthD").Equals("1"));
            }
        }


        public static string MonthAPayCardType
        {
            get
            {
                // Returned as raw text, which is an empty string when unset; the same holds for
                // the other three card-type properties.
                return (GetTccGeneralParam("MonthAPayCardType"));
            }
        }
        public static string MonthBPayCardType
        {
            get
            {
                return (GetTccGeneralParam("MonthBPayCardType"));
            }
        }
        public static string MonthCPayCardType
        {
            get
            {
                return (GetTccGeneralParam("MonthCPayCardType"));
            }
        }

        public static string MonthDPayCardType
        {
            get
            {
                return (GetTccGeneralParam("MonthDPayCardType"));
            }
        }



        public static bool MonthNoInPay
        {
            get
            {
                return (GetTccGeneralParam("MonthNoInPay").Equals("1"));
            }
        }
        public static bool ShowSmallAreaVehicleCount
        {
            get
            {
                return (GetTccGeneralParam("ShowSmallAreaVehicleCount").Equals("1"));
            }
        }
        public static bool FixUserNoPriviewToTemp
        {
            get
            {
                return (GetTccGeneralParam("FixUserNoPriviewToTemp").Equals("1"));
            }
        }
        public static bool LineDownLoadToCamera
        {
            get
            {
                return (GetTccGeneralParam("LineDownLoadToCamera").Equals("1"));
            }
        }


        public static int MonthNoInPayMoney
        {
            get
            {
                // Accepts 0 to 999 with default 0; out-of-range or non-numeric values give 0.
                int ret = 0;
                string ress = GetTccGeneralParam("MonthNoInPayMoney");
                if (ress == string.Empty)
                {
                    ress = "0";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 999)
                {
                    ret = 0;
                }
                return ret;
            }
        }
        public static int TempCarMaxMoney
        {
            get
            {
                // Accepts 0 to 9999 with default 0; out-of-range or non-numeric values give 0.
                int ret = 0;
                string ress = GetTccGeneralParam("TempCarMaxMoney"); ;
                if (ress == string.Empty)
                {
                    ress = "0";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 9999)
                {
                    ret = 0;
                }
                return ret;
            }
        }



        public static bool MoneyFreeCardSnatch
        {
            get
            {
                return (GetTccGeneralParam("MoneyFreeCardSnatch").Equals("1"));
            }
        }



        public static bool TempNoInPay
        {
            get
            {
                return (GetTccGeneralParam("TempNoInPay").Equals("1"));
            }
        }
        public static bool MonthStopByTempIn
        {
            get
            {
                return (GetTccGeneralParam("MonthStopByTempIn").Equals("1"));
            }
        }
        public static int TempNoInPayMoney
        {
            get
            {
                // Accepts 0 to 999 with default 0, the same rule as MonthNoInPayMoney.
                int ret = 0;
                string ress = GetTccGeneralParam("TempNoInPayMoney");
                if (ress == string.Empty)
                {
                    ress = "0";
                }
                int.TryParse(ress, out ret);
                if (ret < 0 || ret > 999)
                {
                    ret = 0;
                }
                return ret;
            }
        }

        /// <summary>
        /// 月卡 获取在线开闸数据包    
        /// </summary>
        /// <returns>是否在线开关比例</returns>
        public static int GetMonthCardOnLineOpen(string DeviceIp)
        {
            int ret = 0;
            try
            {
                // Clears the shared buffer and rebuilds itcMsg from it, so no field from an
                // earlier query carries into this request.
                DownVideoF.MemsetByteArray(Tcc_GeneralParams.itcMsgBuffer, Tcc_GeneralParams.itcMsgBuffer.Length);
                Tcc_GeneralParams.itcMsg = (IPNC_SDK.S_IPNC_Dev_Itc_Msg)Sdk_F.ByteToStruct.ByteToDevItc(Tcc_GeneralParams.itcMsgBuffer);
                // A new payload with default field values is marshalled into the shared unmanaged
                // block reqMsgPtr and then copied into the message body.
                IPNC_SDK.payload_man_online_guding_car_open_door_req GetTccInBvr = new IPNC_SDK.payload_man_online_guding_car_open_door_req();
                System.Runtime.InteropServices.Marshal.StructureToPtr(GetTccInBvr, Sdk_F.ByteToStruct.reqMsgPtr, false);
                // Copies msgBuffer.Length bytes from reqMsgPtr, so that unmanaged block must be at
                // least as large as the body buffer.
                System.Runtime.InteropServices.Marshal.Copy(Sdk_F.ByteToStruct.reqMsgPtr, Tcc_GeneralParams.itcMsg.body.msgBuffer, 0, Tcc_GeneralParams.itcMsg.body.msgBuffer.Length);
                //从摄像机获取GetTccInBvr的配置信息
                Tcc_GeneralParams.itcMsg.head.msgType = 53;
                // The body length is the marshalled size of the payload struct, paired with
                // message type 53.
                Tcc_GeneralParams.itcMsg.head.msgBodyLen = System.Runtime.InteropServices.Marshal.SizeOf(GetTccInBvr);
                // The call receives itcMsg by ref, so the reply lands in the same body buffer that
                // is decoded below.
                int retGet = IPNC_SDK.IPNC_ITC_API_GetItcInfo(DeviceIp, ref Tcc_GeneralParams.itcMsg, 3);
                // Any status other than S_OK leaves the result at 0, the same value returned when
                // the camera reports the feature off.
                if (retGet == IPNC_SDK.S_OK)
                {
                    GetTccInBvr = (IPNC_SDK.payload_man_online_guding_car_open_door_req)Sdk_F.ByteToStruct.ByteToOpenDoor(Tcc_GeneralParams.itcMsg.body.msgBuffer);
                    ret = GetTccInBvr.enable;
                }
            }
            catch (Exception ee)
            {
                // Exceptions are only logged, and the method then returns 0.
                Db_Models.SysExceptInfo.WriteLogToTxt("debug",ee.Message );
            }
            
            return ret;
        }

        /// <summary>
        /// 临停 获取在线开闸数据包    
        /// </summary>
        /// <returns>是否在线开关比例</returns>
        public static int GetTempCardOnLineOpen(string DeviceIp)
        {
            int ret = 0;
            // Same request and reply sequence as GetMonthCardOnLineOpen, but with message type 55
            // and the temporary-car payload. There is no try/catch here, so an SDK or marshalling
            // exception reaches the caller.
            DownVideoF.MemsetByteArray(Tcc_GeneralParams.itcMsgBuffer, Tcc_GeneralParams.itcMsgBuffer.Length);
            Tcc_GeneralParams.itcMsg = (IPNC_SDK.S_IPNC_Dev_Itc_Msg)Sdk_F.ByteToStruct.ByteToDevItc(Tcc_GeneralParams.itcMsgBuffer);
            IPNC_SDK.payload_man_online_linshi_car_open_door_req GetTccInBvr = new IPNC_SDK.payload_man_online_linshi_car_open_door_req();
            System.Runtime.InteropServices.Marshal.StructureToPtr(GetTccInBvr, Sdk_F.ByteToStruct.reqMsgPtr, false);
            System.Runtime.InteropServices.Marshal.Copy(Sdk_F.ByteToStruct.reqMsgPtr, Tcc_GeneralParams.itcMsg.body.msgBuffer, 0, Tcc_GeneralParams.itcMsg.body.msgBuffer.Length);
            //从摄像机获取GetTccInBvr的配置信息
            Tcc_GeneralParams.itcMsg.head.msgType = 55;
            Tcc_GeneralParams.itcMsg.head.msgBodyLen = System.Runtime.InteropServices.Marshal.SizeOf(GetTccInBvr);
            int retGet = IPNC_SDK.IPNC_ITC_API_GetItcInfo(DeviceIp, ref Tcc_GeneralParams.itcMsg, 3);
            if (retGet == IPNC_SDK.S_OK)
            {
                GetTccInBvr = (IPNC_SDK.payload_man_online_linshi_car_open_door_req)Sdk_F.ByteToStruct.ByteToTempOpenDoor(Tcc_GeneralParams.itcMsg.body.msgBuffer);
                ret = GetTccInBvr.enable;
            }
            return ret;
        }
    }
}
