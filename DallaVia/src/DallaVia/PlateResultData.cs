/*
 * Turns plate readings into Tcc_PlateResult objects and hands each one to
 * Tcc_FlowConvers.DataConvertToFlows on its own background thread. When built with channel and
 * device info instead, it runs a polling loop that reads the device's Tcc_FlowBackDataInfo rows
 * about once a minute. Each row is rebuilt into a plate result, and a new PlateResultData is
 * started for it unless the entry is already saved or the plate is in
 * DallaViaervices.HtVehicleNoData. Rows whose record already exists are deleted during the check.
 * Setting StopFlag ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Db_Models;
using Db_Services;

namespace DallaVia
{
    /// <summary>
    /// 车牌识别结果
    /// </summary>
    public class PlateResultData
    {
        /// <summary>
        /// Only set by the single-argument constructor; it is the input that doPlateResultTask
        /// passes on.
        /// </summary>
        private Tcc_PlateResult plateResult;
        private Thread plateResultThread;
        private Thread flowBackDataThread;
        private bool stopFlag = false;

        //回写数据 
        private Tcc_ChannelInfo channelInfo;
        private Tcc_DeviceInfo deviceInfo;
        /// <summary>
        /// Starts 30 seconds in the past, so the first poll pass runs about 30 seconds after
        /// construction rather than a full 60.
        /// </summary>
        private DateTime flowLastDateTime = DateTime.Now.AddSeconds(-30);

        //得到识别结果
        public static Tcc_PlateResult GetPlateResult(string vehicleNo, string vehicleColor, string vehicleImageFile,
            string vehicleType, DateTime resultTime, string timeStamp, Tcc_ChannelInfo channelInfo, Tcc_DeviceInfo deviceInfo,int isSnap)
        {
            // vehicleNo must be at least two characters long, because Substring(0,2) is taken
            // first. Plates starting with "WJ" allow one more character before the type is forced:
            // for "WJ123456789" (11 > 8) or "AB12345678" (10 > 7), vehicleType becomes "17".
            // Otherwise the caller's type is kept.
            if (vehicleNo.Substring(0,2).Equals("WJ"))
            {
                if (vehicleNo.Length > 8)
                    vehicleType = "17";
            }
            else
            {
                if (vehicleNo.Length > 7)
                    vehicleType = "17";
            }
            Tcc_PlateResult plateResultbkk = new Tcc_PlateResult()
            {
                IsSoftOpen = true,
                CardNo = string.Empty,
                TransitTime = resultTime,
                VehicleNo = vehicleNo,
                VehicleColor = vehicleColor,
                VehicleImageFile = vehicleImageFile,
                VehicleType = vehicleType,
                RecordType = "1",
                TimeStamp = timeStamp,
                isSnap = isSnap,
            };
            // Null channel or device info leaves those properties at whatever the Tcc_PlateResult
            // initializer sets.
            if (channelInfo != null)
            {
                plateResultbkk.ChannelInfo = channelInfo;
            }
            if (deviceInfo != null)
            {
                plateResultbkk.DeviceInfo = deviceInfo;
            }
            return plateResultbkk;
        }
        public PlateResultData(Tcc_PlateResult plateResult)
        {
            this.plateResult = plateResult;
        }

        public PlateResultData(Tcc_ChannelInfo channelInfo, Tcc_DeviceInfo deviceInfo)
        {
            this.channelInfo = channelInfo;
            this.deviceInfo = deviceInfo;
        }

        public void StartThread()
        {
            plateResultThread = new Thread(doPlateResultTask);
            plateResultThread.IsBackground = true;
            plateResultThread.Start();
        }

        private void doPlateResultTask()
        {
            Tcc_FlowConvers.DataConvertToFlows(plateResult);
        }

        public void StartFlowBackDataThread()
        {
            flowBackDataThread = new Thread(doFlowBackDataTask);
            flowBackDataThread.IsBackground = true;
            flowBackDataThread.Start();
        }

        /// <summary>
        /// Write-only. The loop reads it every 100 ms and again just before a pass, but not between
        /// rows inside a pass.
        /// </summary>
        public bool StopFlag
        {
            set { stopFlag = value; }
        }

        public void doFlowBackDataTask()
        {
            while (!stopFlag)
            {
                Thread.Sleep(100);
                // A pass starts only when 60 seconds have passed since flowLastDateTime, so the
                // 100 ms sleep just sets how quickly a stop is noticed.
                if ((DateTime.Now - flowLastDateTime).TotalSeconds >= 60)
                {
                    if (stopFlag)
                        return;

                    if (deviceInfo != null)
                    {
                        // Requires channelInfo as well, because flowBackDataInfoIsSave reads
                        // channelInfo.InOutSign for every row.
                        List<Tcc_FlowBackDataInfo> list = Tcc_FlowBackDataInfoService.ReadInfoList(deviceInfo.DeviceID);
                        foreach (Tcc_FlowBackDataInfo flowBackData in list)
                        {
                            Tcc_PlateResult plateResult = GetPlateResult(flowBackData.VehicleNo, flowBackData.VehicleColor,
                                flowBackData.VehicleImageFile, flowBackData.VehicleType, flowBackData.TransitTime,
                                flowBackData.TimeStamp, channelInfo, deviceInfo, 1);
                            plateResult.IsSoftOpen = true;  //卡号为空时，供系统判断数是软开闸
                            plateResult.CardNo = string.Empty;
                            plateResult.TransitTime = flowBackData.TransitTime;      //进出时间如果不等于数据产生时间则会再次保存未与出入口数据相关的记录存在车道数据中
                            plateResult.ConvertToString();

                            // Because of the short-circuit, flowBackDataInfoIsSave runs for every
                            // row and may delete it. The HtVehicleNoData check only keeps a plate
                            // from being started again.
                            if (!flowBackDataInfoIsSave(plateResult)
                                && !DallaViaervices.HtVehicleNoData.Contains(plateResult.VehicleNo))
                            {
                                PlateResultData plateResultData = new PlateResultData(plateResult);
                                plateResultData.StartThread();
                            }
                            // Spaces out the threads started for successive rows by 5 ms each.
                            Thread.Sleep(5);
                        }
                    }

                    // Updated after the pass ends, even when deviceInfo is null, so the next pass
                    // comes 60 seconds after this one finishes.
                    flowLastDateTime = DateTime.Now;
                }
            }
        }

        private bool flowBackDataInfoIsSave(Tcc_PlateResult plateResult)
        {
            Boolean flag = false;
            // InOutSign "01" or "04" is looked up among entry records, and "02" or "03" among
            // entry-exit records, both by plate, transit time and AreaID. Any other sign leaves
            // flag false, so the row is kept and processed.
            switch (channelInfo.InOutSign)
            {
                case "01":
                case "04":                    
                    flag = Report_VehicleInService.ReadVehicleInInfo(plateResult.VehicleNo, plateResult.TransitTime, channelInfo.AreaID) != null; //整个停车场内不能出现重复的车辆入场记录
                    break;
                case "02":
                case "03":
                    flag = Report_VehicleInOutService.ReadVehicleInOutInfo(plateResult.VehicleNo, plateResult.TransitTime, channelInfo.AreaID) != null;
                    break;
            }
            if (flag)
            {
                DallaViaervices.DeleteFlowBackDataInfo(plateResult);               
            }
            return flag;
        }
    }
}
