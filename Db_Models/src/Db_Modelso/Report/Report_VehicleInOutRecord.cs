/*
 * Holds one row of the vehicle in/out report, with times already turned into display strings. The
 * class has no table mapping. A row is built from either a Report_VehicleInInfo record, for a
 * vehicle that has entered but not left, or a Report_VehicleInOutRecord record for a completed
 * stay. InCount and OutCount are each 0 or 1, so summing them over the rows gives the entry and
 * exit totals.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Db_Modelso.Report
{
    /// <summary>
    /// 出入记录报表
    /// </summary>

    public class Report_VehicleInOutRecord
    {
        public Report_VehicleInOutRecord()
        { }

        /// <summary>
        /// An entry-only row gets InCount 1 and OutCount 0, and its exit time and exit image are
        /// empty strings.
        /// </summary>
        public Report_VehicleInOutRecord(Db_Models.Report_VehicleInInfo inInfo)
        {
            this.UserNo = inInfo.UserNo;
            this.UserName = inInfo.UserName;
            this.OutCount = 0;
            this.InCount = 1;
            this.InImageFile = inInfo.InImageFile;
            // Produces a 24-hour "yyyy-MM-dd HH:mm:ss" string. A time of 2:05 PM gives "…
            // 14:05:00".
            this.InTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", inInfo.InTime);
            this.OutImageFile = string.Empty;
            this.UserTypeName = inInfo.UserTypeName;
            this.VehicleNo = inInfo.VehicleNo;
            this.OutTime = string.Empty;
            this.CardNo = inInfo.CardNo;
        }

        public Report_VehicleInOutRecord(Db_Models.Report_VehicleInOutInfo inOutInfo,DateTime LimitTime)
        {
            this.UserNo = inOutInfo.UserNo;
            this.UserName = inOutInfo.UserName;
            this.OutCount = 1;
            // The entry is counted only when InTime differs from OutTime and is not earlier than
            // LimitTime. For example, an entry one hour before LimitTime gives InCount 0 with
            // blank entry fields, while the exit is still counted.
            if (inOutInfo.InTime != inOutInfo.OutTime && inOutInfo.InTime >= LimitTime)
            {
                this.InCount = 1;
                this.InImageFile = inOutInfo.InImageFile;
                this.InTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", inOutInfo.InTime);
            }
            else
            {
                this.InCount = 0;
                this.InTime = "";
                this.InImageFile = "";
            }
            // The exit fields are always filled, because every row from this constructor counts as
            // one exit.
            this.OutImageFile = inOutInfo.OutImageFile;
            this.UserTypeName = inOutInfo.UserTypeName;
            this.VehicleNo = inOutInfo.VehicleNo;
            this.OutTime = string.Format("{0:yyyy-MM-dd HH:mm:ss}", inOutInfo.OutTime);
            this.CardNo = inOutInfo.CardNo;
        }

        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserNo { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNo { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string VehicleNo { get; set; }

        /// <summary>
        /// 用户类型
        /// </summary>
        public string UserTypeName { get; set; }

        /// <summary>
        /// 入场时间
        /// </summary>
        public string InTime { get; set; }

        /// <summary>
        /// 出场时间
        /// </summary>
        public string OutTime { get; set; }


        /// <summary>
        /// 入场次数 用于统计求和使用
        /// </summary>
        public int InCount { get; set; }

        /// <summary>
        /// 出场次数 用于统计求和使用
        /// </summary>
        public int OutCount { get; set; }

        /// <summary>
        /// 入场图片
        /// </summary>
        public string InImageFile { get; set; }


        /// <summary>
        /// 出场图片
        /// </summary>
        public string OutImageFile { get; set; }
         
    }
}
