/*
 * Reads Tcc_SpecialVehicleInfo rows, keyed by RecordID and searched by SpecialChar, from the
 * shared LINQ to SQL context. The constructor registers the table, a RecordID lookup delegate and
 * the table name with Base_Service, as the other services do. GetSpecialNoCharList wraps a
 * short-lived instance in a using block and returns every row sorted by SpecialChar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;

namespace Db_Services
{
    /// <summary>
    /// 特殊车辆服务...
    /// </summary>
    public class Tcc_SpecialVehicleService : Base_Service
    {
        //特殊车辆信息....
        System.Data.Linq.Table<Db_Models.Tcc_SpecialVehicleInfo> dataTableInfos = null;

        /// <summary>
        /// 读取特殊类型...
        /// </summary>
        static public List<Tcc_SpecialVehicleInfo> GetSpecialNoCharList()
        {
            using (Tcc_SpecialVehicleService dataService = new Tcc_SpecialVehicleService())
            {
                // ToList runs the query inside the using block, so the rows are fully loaded
                // before the service is disposed.
                return dataService.ReadAllInfoList();
            }
        }

        public Tcc_SpecialVehicleService()
            : base()
        {
            this.dataTableInfos = this.Db_Service.Tcc_SpecialVehicleInfoTable;
            this.TableInfos = dataTableInfos;
            this.ReadOneInfoDel = this.readOneInfoDelegateProc;
            this.TableName = "Tcc_SpecialVehicleInfo";
        }

        public void InitConst()
        { }
        private Tcc_SpecialVehicleInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The delegate must receive a Tcc_SpecialVehicleInfo; the "as" cast turns any other
            // object into null, and reading RecordID then throws.
            return ReadOneInfo((dataInfo as Tcc_SpecialVehicleInfo).RecordID);
        }

        /// <summary>
        /// 根据////查询一个...
        /// </summary>
        public Tcc_SpecialVehicleInfo ReadOneInfo(Guid recordID)
        {
            Tcc_SpecialVehicleInfo dataInfo = null;

            var query = dataTableInfos.Where(dataInfo1 => dataInfo1.RecordID == recordID);
            // Count() and First() are separate database queries; an unknown recordID yields null.
            if (query.Count() > 0)
            {
                dataInfo = query.First();
            }

            return dataInfo;
        }
        /// <summary>
        /// 根据特殊标识查询……
        /// </summary>
        public Tcc_SpecialVehicleInfo ReadOneInfo(string specialChar)
        {
            Tcc_SpecialVehicleInfo dataInfo = null;

            //查询…………
            var datainfos = dataTableInfos.Where(dataInfo1 => dataInfo1.SpecialChar.Equals(specialChar)).OrderBy(dataInfo1 => dataInfo1.SpecialChar);
            // Every matching row has the same SpecialChar, so the OrderBy does not choose among
            // duplicates. If several rows share a value, the first one the database returns is
            // used.
            if (datainfos.Count() > 0)
            {
                dataInfo = datainfos.First();
            }

            return dataInfo;
        }
        /// <summary>
        /// 读取所有信息列表...
        /// </summary>
        public List<Tcc_SpecialVehicleInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList<Tcc_SpecialVehicleInfo>();
        }
        /// <summary>
        /// 读取所有信息列表...
        /// </summary>
        public IQueryable<Tcc_SpecialVehicleInfo> ReadAllInfoQueryable()
        {
            // Sorted ascending by SpecialChar; ReadAllInfoList and GetSpecialNoCharList return
            // rows in this order.
            return dataTableInfos.OrderBy(dataInfo1 => dataInfo1.SpecialChar);
        }
    }
}
