using System;

namespace ElneRix
{
    public class PayHelper
    {
        public static byte PayModel()
        {
            try
            {
                if (Db_Services.DB_ConnectMng.htConfig["DayNight"] == null)
                {
                    return 0;
                }
                string configValue = Db_Services.DB_ConnectMng.htConfig["DayNight"].ToString();
                byte ret = Convert.ToByte(configValue);
                return ret;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static byte PayNextTime()
        {
            try
            {
                if (Db_Services.DB_ConnectMng.htConfig["PayNextTime"] == null)
                {
                    return 0;
                }
                string configValue = Db_Services.DB_ConnectMng.htConfig["PayNextTime"].ToString();
                byte ret = Convert.ToByte(configValue);
                return ret;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static byte ZeroMoney()
        {
            try
            {
                if (Db_Services.DB_ConnectMng.htConfig["ZeroMoney"] == null)
                {
                    return 0;
                }
                string configValue = Db_Services.DB_ConnectMng.htConfig["ZeroMoney"].ToString();
                byte ret = Convert.ToByte(configValue);
                return ret;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
