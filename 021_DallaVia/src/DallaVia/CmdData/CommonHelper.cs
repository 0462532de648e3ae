using System;

namespace DallaVia.CmdData
{
    public class CommonHelper
    {
        public static string getOrderNo() 
        {
            string sDate=DateTime.Now.ToString("yyyyMMddHHmmss");
            Random r = new Random();
            int sNum=r.Next(100000,999999);
            return sDate+sNum;
        }
    }
}
