/*
 * Holds a vehicle-list entry that shows whether a vehicle is in the car park. It carries no Table
 * or Column attributes, so it is not mapped to a table. One constructor takes a registered
 * Tcc_VehicleInfo and marks it not in park, blanking the entry fields. The other takes a
 * Report_VehicleInInfo entry record and marks it in park with its entry time, channel, area,
 * operator and image. In both cases the state text comes from Tcc_TransitInfo.GetTransitStateName.
 */
using System;
using Db_Models;

namespace Db_Modelso.Lantalia
{
    public class Tcc_TransitVehicleInfo
    {
        public Tcc_TransitVehicleInfo() { }
        public Tcc_TransitVehicleInfo(Tcc_VehicleInfo vehicleInfo)
        {
            vehicleNo = vehicleInfo.VehicleNo;
            areaName = "";
            cardTypeCode = vehicleInfo.CardTypeCode;
            // The department field is filled from the vehicle's DeptCode, with null turned into
            // "". The other copied strings, such as UserNo, can remain null.
            deptName = vehicleInfo.DeptCode == null ? "" : vehicleInfo.DeptCode;
            inChannelName = "";
            // A vehicle not in the park has no entry, so the entry time is the empty string, not a
            // formatted date.
            inTime = "";
            remark = Tcc_TransitInfo.GetTransitStateName(TransitState.No_In);
            userNo = vehicleInfo.UserNo;
            userName = vehicleInfo.UserName;
            inImageFile = "";
            inOptName = "";
            userTypeName = "";
        }
        public Tcc_TransitVehicleInfo(Report_VehicleInInfo vehicleInfo)
        {
            vehicleNo = vehicleInfo.VehicleNo;
            areaName = vehicleInfo.AreaName;
            // Convert.ToString with base 16 writes an integral code in hexadecimal without
            // padding. For example, 54 becomes "36" and 5 becomes "5", not "05".
            cardTypeCode = Convert.ToString(vehicleInfo.CardTypeCode, 16);
            deptName = vehicleInfo.DeptName;
            inChannelName = vehicleInfo.InChannelName;
            // The entry time is fixed to a 24-hour year-month-day form, so 2:05 pm is shown as
            // 14:05:00.
            inTime = vehicleInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss");
            remark = Tcc_TransitInfo.GetTransitStateName(TransitState.In);
            userNo = vehicleInfo.UserNo;
            userName = vehicleInfo.UserName;
            inOptName = vehicleInfo.InOptName;
            inImageFile = vehicleInfo.InImageFile;
            userTypeName = vehicleInfo.UserTypeName;
        }

        private string vehicleNo;

        public string VehicleNo
        {
            get { return vehicleNo; }
            set { vehicleNo = value; }
        }

        private string cardTypeCode;

        public string CardTypeCode
        {
            get { return cardTypeCode; }
            set { cardTypeCode = value; }
        }


        private string userNo;

        public string UserNo
        {
            get { return userNo; }
            set { userNo = value; }
        }


        private string userName;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }


        private string deptName;

        public string DeptName
        {
            get { return deptName; }
            set { deptName = value; }
        }


        private string userTypeName;

        public string UserTypeName
        {
            get { return userTypeName; }
            set { userTypeName = value; }
        }

        private string inTime;

        public string InTime
        {
            get { return inTime; }
            set { inTime = value; }
        }

        private string inChannelName;

        public string InChannelName
        {
            get { return inChannelName; }
            set { inChannelName = value; }
        }


        private string areaName;

        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }


        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }


        private string inImageFile;

        public string InImageFile
        {
            get { return inImageFile; }
            set { inImageFile = value; }
        }


        private string inOptName;

        public string InOptName
        {
            get { return inOptName; }
            set { inOptName = value; }
        }
    }
}
