/*
 * Flattens one Db_Models entry record, or one entry-and-exit record, into a report row whose
 * columns are all strings ready for display. The first constructor always yields an entry row with
 * fees set to "0". The second chooses by flag: when flag is 0 it takes the entry channel, operator
 * and time, and otherwise it takes the exit channel, operator and time plus the charged and due
 * amounts. Every time is formatted with the fixed pattern yyyy-MM-dd HH:mm:ss.fff, to the
 * millisecond.
 */
using System.Data.Linq.Mapping;

namespace ZendeVia.GeneralData
{
    /// <summary>
    /// The Table attribute names the LINQ to SQL table. None of the properties carries a Column
    /// attribute.
    /// </summary>
    [Table(Name = "Report_OnePMRecord")]
    public class Report_OnePMRecord
    {
        /// <summary>
        /// All fields start as null and hold preformatted text, so counts, times and money are
        /// stored as strings.
        /// </summary>
        string userNo = null;
        string userName = null;
        string deptName = null;
        string vehicleNo = null;
        string vehicleType = null;
        string vehicleCount = null;
        string inOutTime = null;
        string channelName = null;
        string optName = null;
        string inOutState = null;
        string ysMoney = null;
        string factMoney = null;

        public string UserNo { get => userNo; set => userNo = value; }
        public string UserName { get => userName; set => userName = value; }
        public string DeptName { get => deptName; set => deptName = value; }
        public string VehicleNo { get => vehicleNo; set => vehicleNo = value; }
        public string VehicleType { get => vehicleType; set => vehicleType = value; }
        public string VehicleCount { get => vehicleCount; set => vehicleCount = value; }
        public string InOutTime { get => inOutTime; set => inOutTime = value; }
        public string ChannelName { get => channelName; set => channelName = value; }
        public string OptName { get => optName; set => optName = value; }
        public string InOutState { get => inOutState; set => inOutState = value; }
        public string YsMoney { get => ysMoney; set => ysMoney = value; }
        public string FactMoney { get => factMoney; set => factMoney = value; }




        /// <summary>
        /// The count is not computed here. The caller supplies Vcount and it is stored as text, so
        /// 12 becomes "12". Both fee columns are always "0" in this entry-only row.
        /// </summary>
        public Report_OnePMRecord(Db_Models.Report_VehicleInInfo inInfo, int Vcount)
        {
            //车主姓名和卡号
            this.UserName = inInfo.UserName;
            this.UserNo = inInfo.UserNo;
            //车牌号
            this.VehicleNo = inInfo.VehicleNo;
            //卡类
            this.VehicleType = inInfo.UserTypeName;
            //车辆统计
            this.VehicleCount = Vcount.ToString();
            //出入时间
            this.InOutTime = inInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
            //通道
            this.ChannelName = inInfo.InChannelName;
            //操作员
            this.OptName = inInfo.InOptName;
            //出入状态
            this.InOutState = "入场";
            //实收费用
            this.FactMoney = "0";
            //应收费用
            this.YsMoney = "0";
            //部门
            this.DeptName = inInfo.DeptName;
        }

        /// <summary>
        /// A flag of 0 builds an entry row. Any other value, not only 1, builds an exit row from
        /// the same record.
        /// </summary>
        public Report_OnePMRecord(Db_Models.Report_VehicleInOutInfo inOutInfo, int flag, int Vcount)
        {
            //车主姓名和卡号
            this.UserName = inOutInfo.UserName;
            this.UserNo = inOutInfo.UserNo;
            //车牌号
            this.VehicleNo = inOutInfo.VehicleNo;
            //卡类
            this.VehicleType = inOutInfo.UserTypeName;
            //车辆统计
            this.VehicleCount = Vcount.ToString();
            // In the entry branch both fees are empty strings, not the "0" written by the other
            // constructor, so these rows show a blank. The exit branch converts ChargeMoney and
            // MustMoney with + "", which uses their default ToString formatting.
            if (flag == 0)
            {
                //通道
                this.ChannelName = inOutInfo.InChannelName;
                //操作员
                this.OptName = inOutInfo.InOptName;
                //出入状态
                this.InOutState = "入场";
                //实收费用
                this.FactMoney = "";
                //应收费用
                this.YsMoney = "";
                //部门
                this.DeptName = inOutInfo.DeptName;
                //出入时间
                this.InOutTime = inOutInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            else
            {
                //通道
                this.ChannelName = inOutInfo.OutChannelName;
                //操作员
                this.OptName = inOutInfo.OutOptName;
                //出入状态
                this.InOutState = "出场";
                //实收费用
                this.FactMoney = inOutInfo.ChargeMoney + "";
                //应收费用
                this.YsMoney = inOutInfo.MustMoney + "";
                //部门
                this.DeptName = inOutInfo.DeptName;
                //出入时间
                this.InOutTime = inOutInfo.OutTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }

        }

    }
}
