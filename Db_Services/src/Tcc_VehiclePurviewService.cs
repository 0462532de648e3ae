/*
 * Stores which vehicles may use which lanes as Tcc_VehiclePurviewInfo rows, each identified by the
 * pair VehicleID and ChannelID. Rows can be read by that pair either through LINQ or through an
 * SQL string passed to ReadFirstInfoBySQL. They can also be listed for all rows, for one vehicle
 * or for one lane. The constructor binds the table for the base class and registers a delegate
 * that re-reads a row by both IDs.
 */
using System.Linq;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 车辆权限信息Infobase表增删改查
    /// </summary>
    public class Tcc_VehiclePurviewService : Base_Service
    {
        #region  关联数据库定义

        private System.Data.Linq.Table<Tcc_VehiclePurviewInfo> dataTableInfos;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Tcc_VehiclePurviewService()
        {
            dataTableInfos = Db_Service.Tcc_VehiclePurviewInfoTable;
            TableInfos = dataTableInfos;
            // 读取单行数据的委托
            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_VehiclePurviewInfo";
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void InitConst()
        {
        }

        #region 数据库操作函数

        /// <summary>
        /// 单行数据读取的委托
        /// </summary>
        private Tcc_VehiclePurviewInfo readOneInfoDelegateProc(object dataInfo)
        {
            Tcc_VehiclePurviewInfo dataInfoTmp = dataInfo as Tcc_VehiclePurviewInfo;
            // Both IDs come from the passed object, which must be a Tcc_VehiclePurviewInfo;
            // otherwise the cast gives null and the property reads throw.
            return ReadOneInfo(dataInfoTmp.VehicleID, dataInfoTmp.ChannelID);
        }

        /// <summary>
        /// 主键查询数据信息
        /// </summary>
        public Tcc_VehiclePurviewInfo ReadOneInfo(System.Guid vehicleID, System.Guid channelID)
        {
            Tcc_VehiclePurviewInfo tempInfo = null;
            // A row matches only when both IDs match. For example, a vehicle allowed on one lane
            // gets null when asked about another lane. Count and then First mean two queries per
            // hit.
            var datas = dataTableInfos.Where(dataInfo => dataInfo.VehicleID.Equals(vehicleID) && dataInfo.ChannelID.Equals(channelID));
            if (datas.Count() > 0)
            {
                tempInfo = datas.First();
            }
            return tempInfo;
        }

        /// <summary>
        /// 通过Sql读取对象信息
        /// </summary>
        public Tcc_VehiclePurviewInfo ReadOneInfoBySql(System.Guid vehicleID, System.Guid channelID)
        {
           // The Guids are formatted in their default hyphenated form inside the quotes, giving
           // the same pair filter as ReadOneInfo but as an SQL string.
           string tempSql = string.Format("select * from Tcc_VehiclePurviewInfo where vehicleID = '{0}' and ChannelID = '{1}'", vehicleID, channelID);
           return ReadFirstInfoBySQL<Tcc_VehiclePurviewInfo>(null, tempSql, null);
        }
        /// <summary>
        /// 读取车辆权限参数信息列表
        /// </summary>
        public System.Collections.Generic.List<Tcc_VehiclePurviewInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        /// <summary>
        /// 获取所有数据的信息
        /// </summary>
        public System.Linq.IQueryable<Tcc_VehiclePurviewInfo> ReadAllInfoQueryable()
        {
            // Rows are sorted by ChannelID only, so rows for the same lane from different vehicles
            // have no defined order among themselves.
            return dataTableInfos.OrderBy(dataInfo => dataInfo.ChannelID);
        }

        /// <summary>
        /// 按车ID读取信息列表
        /// </summary>
        public System.Collections.Generic.List<Tcc_VehiclePurviewInfo> ReadInfoListByVehicleID(System.Guid vehicleID)
        {
            // Returns every lane the vehicle may use, sorted by ChannelID; a vehicle with no
            // rights gives an empty list.
            var tempDatas = dataTableInfos.Where(dataInfo => dataInfo.VehicleID == vehicleID).OrderBy(dataInfo => dataInfo.ChannelID);
            return tempDatas.ToList();
        }

        /// <summary>
        /// 按通道ID读取信息列表
        /// </summary>
        public System.Collections.Generic.List<Tcc_VehiclePurviewInfo> ReadInfoListByChannelID(System.Guid channelID)
        {
            // Returns every vehicle entry for the lane; an unknown lane gives an empty list.
            var tempDatas = dataTableInfos.Where(dataInfo => dataInfo.ChannelID == channelID).OrderBy(dataInfo => dataInfo.ChannelID);
            return tempDatas.ToList();
        }

        #endregion
    }
}
