/*
 * Decides whether a device at a given IP is licensed by asking a native library for its MAC
 * address and comparing it with MAC entries read from a license file beside the executable.
 * GetRemoteMACAddress returns an all-zero dash string on any failure, and CheckCameraC_MAC treats
 * that value as unlicensed before it touches the file. The file is read as ASCII, XOR-decrypted
 * through C2GXORLib and split on '|'. Each 12-character piece is reordered into dash form and
 * compared. Errors are logged through SysExceptInfo and leave the result false.
 */
using C2GXORLib;
using Db_Models;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Net_Devices
{
    public class CheckCameraMAC
    {
        /// <summary>
        /// 获取设备MAC地址
        /// </summary>
        /// <param name="pDeviceIP">输入查询MAC的IP</param>
        /// <param name="MACStr">返回的MAC地址</param>
        /// <returns>返回状态</returns>
        [DllImport("MacByIP.dll")]
        public static extern int GetMacByIp(String pDeviceIP, Byte[] MACStr);

        /// <summary>
        /// 读取工程MAC地址
        /// </summary>
        /// <param name="RemoteIP"></param>
        /// <returns></returns>
        private static string GetRemoteMACAddress(string RemoteIP)
        {
            // Seventeen bytes is exactly the length of the dash form "XX-XX-XX-XX-XX-XX", which is
            // the shape the caller compares against.
            Byte[] outMAC = new Byte[17];
            string MACADDRESS = "00-00-00-00-00-00";
            try
            {
                int ilen = GetMacByIp(RemoteIP, outMAC);
                // Only a zero status counts as success; any other status keeps the all-zero
                // default, which CheckCameraC_MAC uses as its "no MAC" marker.
                if (ilen == 0)
                {
                    MACADDRESS = Encoding.ASCII.GetString(outMAC);
                }
            }
            catch(Exception e)
            {
                // A native library that cannot be loaded or called throws here; the error is
                // logged and the default is returned instead.
                SysExceptInfo.WriteLogToTxt(e.Message);
            }
            return MACADDRESS;
        }

        /// <summary>
        /// 核对显示屏MAC地址是否和授权MAC匹配
        /// </summary>
        /// <param name="CameraIPStr">ipç¼å</param>
        /// <returns></returns>
        public static bool CheckCameraC_MAC(string CameraIPStr)
        {
            bool ret = false;
            string remoteMac = GetRemoteMACAddress(CameraIPStr);
            // An unknown MAC short-circuits to false without reading the license file.
            if (!remoteMac.Equals("00-00-00-00-00-00"))
            {
                const string KeyStr = "Z2q0_G6";
                XOR xorobj = new XOR();
                string licenseFile = Application.StartupPath + @"\GrfCfg.Cfg";
                if (File.Exists(licenseFile))
                {
                    try
                    {
                        FileStream Read_File = new System.IO.FileStream(licenseFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                        long FileLen = Read_File.Length;
                        // Files of 10 bytes or fewer are not parsed, so the method returns false
                        // for them.
                        if (FileLen > 10)
                        {
                            System.IO.BinaryReader fileBr = new System.IO.BinaryReader(Read_File);
                            byte[] FileData = fileBr.ReadBytes((int)FileLen);
                            fileBr.Close();
                            fileBr.Dispose();
                            string sFileData = Encoding.ASCII.GetString(FileData);
                            string decodedData = xorobj.DecryptStringHex(sFileData,KeyStr);

                            // The decrypted text must be at least 12 characters long, the size of
                            // one entry, before it is split.
                            if (decodedData.Length > 11)
                            {
                                string[] sstrs = decodedData.Split('|');
                                for (int ii = 0, len = sstrs.Length; ii < len; ++ii)
                                {
                                    decodedData = sstrs[ii];
                                    if (decodedData.Length == 12)//MAC为6个字节
                                    {
                                        // Hex pairs are taken out of order. For example, the entry
                                        // "112233445566" yields pairs 4, 5, 3, 1, 2 and 6 in that
                                        // order, giving "44-55-33-11-22-66".
                                        sFileData = decodedData.Substring(6, 2) + "-" + decodedData.Substring(8, 2);
                                        sFileData = sFileData + "-" + decodedData.Substring(4, 2) + "-" + decodedData.Substring(0, 2);
                                        sFileData = sFileData + "-" + decodedData.Substring(2, 2) + "-" + decodedData.Substring(10, 2);
                                        sFileData = sFileData.ToUpper();
                                        // The comparison is case-sensitive. Only the file side is
                                        // upper-cased, so the native result must already be upper
                                        // case to match.
                                        if (remoteMac.Equals(sFileData))
                                        {
                                            ret = true;//已授权
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        Read_File.Close();
                        Read_File.Dispose();
                    }
                    catch(Exception ex)
                    {
                        SysExceptInfo.WriteLogToTxt(ex.Message);
                    }
                }
            }
            return ret;
        }
    }
}
