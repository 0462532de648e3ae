/*
 * Keeps the program's settings in XML files beside the executable: database connection values, a
 * debug flag, a general config set and five advertising texts. Readers load a file with
 * XmlDocument, fall back to defaults when it is missing or unreadable, and log exceptions through
 * SysExceptInfo instead of throwing. Writers rebuild the whole file with XmlTextWriter and return
 * false on failure. Config settings pass through the shared htConfig table: GetConfigStringFromXml
 * fills it and SaveConfigStringToXml writes it back, so loading must come first or settings held
 * only in the file are dropped on the next save.
 */
using System;
using System.Xml;
using System.IO;

using System.Collections.Generic;
using System.Text;
using System.Collections;
using Db_Models;

namespace Db_Services
{
    public class DB_ConnectMng
    {
        /// <summary>
        /// Config settings keyed by element name and holding element text. It is static, so the
        /// whole process shares one table: GetConfigStringFromXml fills it, and both
        /// SaveConfigStringToXml overloads read it and add defaults to it.
        /// </summary>
        public static Hashtable htConfig = new Hashtable();
        public DB_ConnectMng()
        {
        }

        /// <summary>
        /// The executable's folder as it is, and its file name uppercased: the settings files sit beside
        /// ZendeVia.exe under upper-case names, which a case-sensitive file system tells apart.
        /// </summary>
        static String exePathUpper
        {
            // For example, C:\Park\app.exe becomes C:\Park\APP.EXE; each settings path below is
            // derived from this by replacing text in it.
            get { return Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), Path.GetFileName(System.Windows.Forms.Application.ExecutablePath).ToUpper()); }
        }
        /// <summary>
        /// For example, C:\Park\APP.EXE gives C:\Park\APP.XML, which holds the connection values.
        /// </summary>
        static String xmlFileName
        {
            // Every "EXE" in the file name is replaced.
            get { return exePathUpper.Replace("EXE", "XML"); }
        }
        static String debugFileName
        {
            // Only works when the executable is named ZendeVia.exe (any case); otherwise
            // the path is unchanged and the debug file name equals the executable path.
            get { return exePathUpper.Replace("ZENDEVIA.EXE", "DEBUG.XML"); }
        }
        /// <summary>
        /// Holds the Config settings; the text being replaced must match the uppercased executable
        /// name exactly, as it must for the debug file.
        /// </summary>
        static String configFileName
        {
            get { return exePathUpper.Replace("ZENDEVIA.EXE", "TCCCONFIG.XML"); }
        }
        /// <summary>
        /// Holds the advertising texts; the replacement name keeps mixed case, unlike the other
        /// settings files.
        /// </summary>
        static String AdvertisingFileName
        {
            get { return exePathUpper.Replace("ZENDEVIA.EXE", "Advertising.XML"); }
        }
        /// <summary>
        /// Returns the four connection values in the order host, database, user, password. It
        /// starts from defaults and overwrites them from the file only when the file's root has at
        /// least four children. A missing file is created with the defaults, while an unreadable
        /// one is logged and the defaults are returned.
        /// </summary>
        public static string[] GetDbConnectStringFromXml()
        {
            string hostName = ".";
            string db = "Park81";
            string userName = "Sa";
            string password = "";

            if (File.Exists(xmlFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver set, external resources that the file refers to are not fetched
                // while it loads.
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(xmlFileName);
                    // Selects the document's root element by name; a file with a different root
                    // leaves every default in place.
                    XmlNode connectString = xmlDoc.SelectSingleNode("ConnectString");
                    if (connectString != null)
                    {
                        XmlNodeList cslist = connectString.ChildNodes;
                        // More than three children means at least four. Values are taken by
                        // position, not by element name, so they depend on the order
                        // SaveDbConnectStringToXml writes: HostName, DataBase, UserID, Password.
                        if (cslist.Count > 3)
                        {
                            hostName = cslist.Item(0).InnerText;
                            db = cslist.Item(1).InnerText;
                            userName = cslist.Item(2).InnerText;
                            password = cslist.Item(3).InnerText;
                        }
                    }
                }
                catch (Exception exp)
                {
                    // A load or parse failure is only logged, and the method still returns the
                    // defaults.
                    SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }
            else
            {
                // When the file does not exist yet, it is written with the defaults. The write
                // result is ignored, and the defaults are returned either way.
                SaveDbConnectStringToXml(new string[] { hostName, db, userName, password });
            }
            // A new array is built on each call, so a caller can change it without affecting later
            // results.
            return new string[] { hostName, db, userName, password }; ;

        }

        /// <summary>
        /// Overwrites the connection file with a ConnectString root holding four elements taken
        /// from connectStrings[0] to [3]. An array shorter than four throws inside the try, so the
        /// method logs the error and returns false.
        /// </summary>
        public static bool SaveDbConnectStringToXml(string[] connectStrings)
        {
            bool success = true;

            try
            {
                // Creates the file or truncates an existing one, so its earlier contents are lost
                // from here on, even if a later step fails.
                XmlTextWriter textWriter = new XmlTextWriter(xmlFileName, System.Text.Encoding.UTF8);
                textWriter.Formatting = Formatting.Indented;

                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("ConnectString");

                textWriter.WriteStartElement("HostName");
                textWriter.WriteString(connectStrings[0]);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("DataBase");
                textWriter.WriteString(connectStrings[1]);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("UserID");
                textWriter.WriteString(connectStrings[2]);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("Password");
                textWriter.WriteString(connectStrings[3]);
                textWriter.WriteEndElement();

                textWriter.WriteEndElement();
                textWriter.Close();
            }
            catch (Exception exp)
            {
                success = false;

                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt();
            }

            return success;

        }

        /// <summary>
        /// Returns the text of the first child of the Log root. It returns "0" when the file, the
        /// root or every child is missing, or when loading fails. Unlike the connection file, a
        /// missing debug file is not created here.
        /// </summary>
        public static string GetLogStringFromXml()
        {
            string debug = "0";

            if (File.Exists(debugFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(debugFileName);
                    XmlNode log = xmlDoc.SelectSingleNode("Log");
                    if (log != null)
                    {
                        XmlNodeList cslist = log.ChildNodes;
                        if (cslist.Count > 0)
                        {
                            debug = cslist.Item(0).InnerText;
                        }
                    }
                }
                catch (Exception exp)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                    exceptInfo.WriteExceptLogToTxt();
                }

            }

            return debug;

        }


        public static bool SaveLogStringToXml(string debug)
        {
            bool success = true;

            try
            {
                // Overwrites the debug file; its single Debug child is the first child that
                // GetLogStringFromXml reads back.
                XmlTextWriter textWriter = new XmlTextWriter(debugFileName, System.Text.Encoding.UTF8);
                textWriter.Formatting = Formatting.Indented;

                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("Log");

                textWriter.WriteStartElement("Debug");
                textWriter.WriteString(debug);
                textWriter.WriteEndElement();

                textWriter.WriteEndElement();
                textWriter.Close();
            }
            catch (Exception exp)
            {
                success = false;

                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt();
            }

            return success;

        }



        /// <summary>
        /// Rewrites the config file from unitName and the shared htConfig. UnitName comes from the
        /// argument, and DayNight and PayNextTime come from htConfig, with "0" stored there when
        /// they are absent; every remaining entry follows. A null value in the table makes ToString
        /// throw, which is caught, and the method returns false.
        /// </summary>
        public static bool SaveConfigStringToXml(string unitName)
        {
            bool success = true;

            try
            {
                XmlTextWriter textWriter = new XmlTextWriter(configFileName, System.Text.Encoding.UTF8);
                textWriter.Formatting = Formatting.Indented;

                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("Config");

                textWriter.WriteStartElement("UnitName");
                textWriter.WriteString(unitName);
                textWriter.WriteEndElement();

                // The default is stored in htConfig, not just in the file, so later readers of the
                // table also see "0".
                if (htConfig["DayNight"] == null)
                {
                    htConfig["DayNight"] = "0";
                }
                if (htConfig["PayNextTime"] == null)
                {
                    htConfig["PayNextTime"] = "0";
                }

                textWriter.WriteStartElement("DayNight");
                textWriter.WriteString(htConfig["DayNight"].ToString());
                textWriter.WriteEndElement();


                textWriter.WriteStartElement("PayNextTime");
                textWriter.WriteString(htConfig["PayNextTime"].ToString());
                textWriter.WriteEndElement();

                // Every other setting loaded from the file (StartToOnLine, Total, ZeroMoney, ...) is
                // written back as it is, so the rewritten file keeps it.
                foreach (DictionaryEntry entry in htConfig)
                {
                    string key = entry.Key.ToString();
                    // These three were written above, and skipping them keeps each element name
                    // unique; htConfig's own UnitName entry is therefore replaced in the file by
                    // the argument. Hashtable order is not fixed, so the extra elements may come
                    // out in any order.
                    if (key != "UnitName" && key != "DayNight" && key != "PayNextTime")
                    {
                        textWriter.WriteElementString(key, entry.Value.ToString());
                    }
                }

                textWriter.WriteEndElement();
                textWriter.Close();
            }
            catch (Exception exp)
            {
                success = false;

                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt();
            }

            return success;

        }

        /// <summary>
        /// This overload also writes StartToOnLine and MoneyNoDialog from its arguments; like the
        /// single-argument overload, it writes back every other setting htConfig holds.
        /// </summary>
        public static bool SaveConfigStringToXml(string unitName, string startToOnLine, string sMoneyNoDialog)
        {
            bool success = true;

            try
            {
                XmlTextWriter textWriter = new XmlTextWriter(configFileName, System.Text.Encoding.UTF8);
                textWriter.Formatting = Formatting.Indented;

                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("Config");

                textWriter.WriteStartElement("UnitName");
                textWriter.WriteString(unitName);
                textWriter.WriteEndElement();

                // These two come from the arguments; any StartToOnLine or MoneyNoDialog entry in
                // htConfig is skipped below and does not reach the file.
                textWriter.WriteStartElement("StartToOnLine");
                textWriter.WriteString(startToOnLine);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("MoneyNoDialog");
                textWriter.WriteString(sMoneyNoDialog);
                textWriter.WriteEndElement();
                if (htConfig["DayNight"] == null)
                {
                    htConfig["DayNight"] = "0";
                }
                if (htConfig["PayNextTime"] == null)
                {
                    htConfig["PayNextTime"] = "0";
                }

                textWriter.WriteStartElement("DayNight");
                textWriter.WriteString(htConfig["DayNight"].ToString());
                textWriter.WriteEndElement();


                textWriter.WriteStartElement("PayNextTime");
                textWriter.WriteString(htConfig["PayNextTime"].ToString());
                textWriter.WriteEndElement();

                foreach (DictionaryEntry entry in htConfig)
                {
                    string key = entry.Key.ToString();
                    // The five names already written are skipped, so no element appears twice
                    // under the Config root.
                    if (key != "UnitName" && key != "StartToOnLine" && key != "MoneyNoDialog" && key != "DayNight" && key != "PayNextTime")
                    {
                        textWriter.WriteElementString(key, entry.Value.ToString());
                    }
                }

                textWriter.WriteEndElement();
                textWriter.Close();
            }
            catch (Exception exp)
            {
                success = false;

                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt();
            }

            return success;

        }

        /// <summary>
        /// Loads every child of the Config root into htConfig by element name, so the table mirrors
        /// the file for the save methods. Keys absent from the file keep their current values,
        /// because nothing is cleared first. With no file, htConfig is left unchanged.
        /// </summary>
        public static void GetConfigStringFromXml()
        {

            if (File.Exists(configFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(configFileName);
                    XmlNode config = xmlDoc.SelectSingleNode("Config");
                    if (config != null)
                    {
                        XmlNodeList cslist = config.ChildNodes;
                        foreach (XmlNode node in cslist)
                        {
                            // Hashtable.Add throws on an existing key, so the old entry is removed
                            // first; when the file repeats a name, the last one wins. For example,
                            // DayNight elements holding 0 and then 1 leave "1".
                            if (htConfig.ContainsKey(node.Name))
                            {
                                htConfig.Remove(node.Name);
                            }
                            htConfig.Add(node.Name, node.InnerText);
                        }
                    }
                }
                catch (Exception exp)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }
        }

        /// <summary>
        /// Reads the file directly rather than htConfig, so it returns the saved value even when
        /// the table holds a newer unsaved one. It returns "" when the file, the Config root or a
        /// Total element is missing, or when loading fails.
        /// </summary>
        public static string GetTotalStringFromXml()
        {
            string total = "";
            if (File.Exists(configFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(configFileName);
                    XmlNode config = xmlDoc.SelectSingleNode("Config");

                    if (config != null)
                    {
                        XmlNodeList cslist = config.ChildNodes;
                        foreach (XmlNode node in cslist)
                        {
                            // The name match ignores case, so TOTAL or total also counts; the
                            // first match ends the search.
                            if (node.Name.ToLower().Equals("total"))
                            {
                                total = node.InnerText;
                                break;
                            }

                        }


                    }

                }
                catch (Exception exp)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                    exceptInfo.WriteExceptLogToTxt();
                }

            }

            return total;

        }

        /// <summary>
        /// Returns the text of the first child of the advertising root whose name equals Xmlname,
        /// ignoring case; for example, "lcdadvertising2" matches LCDadvertising2. It returns ""
        /// when nothing matches, the file is missing or loading fails. A null Xmlname throws inside
        /// the loop and is logged, which also gives "".
        /// </summary>
        public static string GetAdvertisingFromXml(string Xmlname)
        {
            string total = "";
            if (File.Exists(AdvertisingFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(AdvertisingFileName);
                    XmlNode config = xmlDoc.SelectSingleNode("advertising");
                    if (config != null)
                    {
                        XmlNodeList cslist = config.ChildNodes;
                        foreach (XmlNode node in cslist)
                        {
                            if (node.Name.ToLower().Equals(Xmlname.ToLower()))
                            {
                                total = node.InnerText;
                                break;
                            }

                        }
                    }
                }
                catch (Exception exp)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }
            return total;
        }

        /// <summary>
        /// Overwrites the advertising file with the five values as LCDadvertising1 to
        /// LCDadvertising5 under an advertising root, the names that GetAdvertisingFromXml looks
        /// up.
        /// </summary>
        public static bool SetAdvertisingToXml(string Xml1Values, string Xml2Values, string Xml3Values, string Xml4Values, string Xml5Values)
        {
            bool success = true;

            try
            {
                XmlTextWriter textWriter = new XmlTextWriter(AdvertisingFileName, System.Text.Encoding.UTF8);
                textWriter.Formatting = Formatting.Indented;
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("advertising");

                textWriter.WriteStartElement("LCDadvertising1");
                textWriter.WriteString(Xml1Values);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("LCDadvertising2");
                textWriter.WriteString(Xml2Values);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("LCDadvertising3");
                textWriter.WriteString(Xml3Values);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("LCDadvertising4");
                textWriter.WriteString(Xml4Values);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("LCDadvertising5");
                textWriter.WriteString(Xml5Values);
                textWriter.WriteEndElement();


                textWriter.WriteEndElement();
                textWriter.Close();
            }
            catch (Exception exp)
            {
                success = false;

                SysExceptInfo exceptInfo = new SysExceptInfo(exp);
                exceptInfo.WriteExceptLogToTxt();
            }

            return success;
        }

    }

}
