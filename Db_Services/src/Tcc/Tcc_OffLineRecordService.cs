/*
 * Looks up offline passage records in the Tcc_OffLineRecord table, either by RecordID or by the
 * combination of vehicle number, time stamp and device IP. The constructor binds the table for the
 * base class, registers a delegate that re-reads a row by RecordID and sets the TableName string.
 * The static helper opens a service for one keyed read and disposes it in a finally block. The
 * full list comes back sorted by DeviceIp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Db_Modelso.Lantalia;

namespace Db_Services.Tcc
{
    /// <summary>
    /// 脱机记录信息Infobase,对象表增删改查
    /// </summary>
    public class Tcc_OffLineRecordService : Base_Service
    {
        #region  关联数据库定义
        private Table<Tcc_OffLineRecord> dataTableInfos;
        #endregion

        #region  静态方法
        /// <summary>
        /// 获得脱机记录详细信息
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public static Tcc_OffLineRecord ReadDeviceInfo(Guid recordID)
        {
            // The service is disposed in finally even when the query throws, and an unknown
            // RecordID returns null.
            Tcc_OffLineRecordService tempService = new Tcc_OffLineRecordService();
            try
            {
                return tempService.ReadOneInfo(recordID);
            }
            finally
            {
                tempService.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tcc_OffLineRecordService()
        {
            dataTableInfos = Db_Service.Tcc_OffLineRecordTable;
            TableInfos = dataTableInfos;
            // 读取单行数据的委托
            ReadOneInfoDel = readOneInfoDelegateProc;
            this.TableName = "Tcc_OffLineRecord";
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void InitConst()
        {
        }
        #region  数据库操作函数
        /// <summary>
        /// 单行数据读取的委托
        /// </summary>
        private Tcc_OffLineRecord readOneInfoDelegateProc(object dataInfo)
        {
            // The argument must be a Tcc_OffLineRecord; anything else makes the cast null, and
            // reading RecordID then throws NullReferenceException.
            return ReadOneInfo((dataInfo as Tcc_OffLineRecord).RecordID);
        }

        /// <summary>
        /// 主键查询数据信息
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public Tcc_OffLineRecord ReadOneInfo(System.Guid recordID)
        {
            Tcc_OffLineRecord tempInfo = null;
            // Count and First each run a query, and no match returns null.
            var datas = dataTableInfos.Where(dataInfo => dataInfo.RecordID == recordID);
            if (datas.Count() > 0)
            {
                tempInfo = datas.First();
            }
            return tempInfo;
        }

        /// <summary>
        /// 按车牌号、时间戳和设备IP查询数据信息
        /// </summary>
        /// <param name="vehicleNo"></param>
        /// <param name="timeStamp"></param>
        /// <param name="deviceIp"></param>
        /// <returns></returns>
        public Tcc_OffLineRecord ReadOneInfo(string vehicleNo, string timeStamp, string deviceIp)
        {
            Tcc_OffLineRecord tempInfo = null;
            // All three values must match exactly. The time stamp is compared as a string, so the
            // same moment written in a different format does not match. If several rows match,
            // First returns whichever the database yields first.
            var datas = dataTableInfos.Where(dataInfo => dataInfo.VehicleNo.Equals(vehicleNo) && dataInfo.TimeStamp.Equals(timeStamp) && dataInfo.DeviceIp.Equals(deviceIp));
            if (datas.Count() > 0)
            {
                tempInfo = datas.First();
            }
            return tempInfo;
        }

        /// <summary>
        /// 读取脱机记录信息列表
        /// </summary>
        public System.Collections.Generic.List<Tcc_OffLineRecord> ReadAllInfoList()
        {
            // ToList runs the query at once, so the list is complete when it is returned.
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 获取所有数据的信息
        /// </summary>
        public System.Linq.IQueryable<Tcc_OffLineRecord> ReadAllInfoQueryable()
        {
            // Rows are sorted only by DeviceIp, so records from the same device come back in no
            // defined order among themselves.
            return dataTableInfos.OrderBy(dataInfo => dataInfo.DeviceIp);
        }
        #endregion
    }
}
