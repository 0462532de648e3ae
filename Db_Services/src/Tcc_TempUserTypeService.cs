/*
 * Reads Tcc_TempUserTypeInfo rows, each with a card type code, name and use state, through the
 * Base_Service pattern. Static helpers create and dispose a service for each call. InitConst seeds
 * the table from Pub_ConstItemService items of kind "TempUserType", one row per item. Most reads
 * use LINQ on the typed table, but the full list comes from raw SQL that keeps only rows whose
 * CardTypeName starts with one of two fixed prefixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using Db_Models;
using System.Linq.Expressions;


namespace Db_Services
{
    public class Tcc_TempUserTypeService : Base_Service
    {
        private Table<Tcc_TempUserTypeInfo> dataTableInfos;

        /// <summary>
        /// Matches likeName anywhere inside CardTypeName, and the service is disposed in finally
        /// even if the query throws.
        /// </summary>
        public static List<Tcc_TempUserTypeInfo> ReadInfoListByLikeName(string likeName)
        {
            var s = new Tcc_TempUserTypeService();
            try
            {
                return s.ReadInfoListLikeName(likeName);
            }
            finally
            {
                s.Dispose();
            }
        }

        /// <summary>
        /// Returns only the prefix-filtered rows from ReadAllInfoQueryable, not every stored type.
        /// </summary>
        public static List<Tcc_TempUserTypeInfo> ReadInfoList()
        {
            var s = new Tcc_TempUserTypeService();
            try
            {
                return s.ReadAllInfoList();
            }
            finally
            {
                s.Dispose();
            }
        }

        public Tcc_TempUserTypeService()
            : base()
        {
            dataTableInfos = Db_Service.Tcc_TempUserTypeInfoTable;
            TableInfos = dataTableInfos;

            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_TempUserTypeInfo";
        }

        public void InitConst()
        {
            var s = new Pub_ConstItemService();
            // The const-item service is disposed right after this read, and vs is enumerated only
            // afterwards.
            var vs = s.ReadInfoListByItemKind("TempUserType");
            s.Dispose();

            var infos = new List<Tcc_TempUserTypeInfo>();
            // Each item's ItemCode and ItemName feed one new row, so an empty item list gives an
            // empty batch.
            foreach (var ccii in vs)
                infos.Add(new Tcc_TempUserTypeInfo(ccii.ItemCode, ccii.ItemName));

            // Unlike Tcc_GeneralInfoService.InitConst, no ClearData call comes before this insert.
            OptBatchDataInfo(DataOptType.Insert,infos.AsQueryable());
        }

        Tcc_TempUserTypeInfo readOneInfoDelegateProc(object dataInfo)
        {
            // The as cast gives null for any other type, and reading CardTypeCode on it then
            // throws a NullReferenceException.
            return ReadOneInfo((dataInfo as Tcc_TempUserTypeInfo).CardTypeCode);
        }

        public Tcc_TempUserTypeInfo ReadOneInfo(string cardTypeCode)
        {
            Tcc_TempUserTypeInfo dataInfoV = null;

            var vehicleInfos = dataTableInfos.Where(dataInfo => dataInfo.CardTypeCode.Equals(cardTypeCode));
            if (vehicleInfos.Count() > 0)
                dataInfoV = vehicleInfos.First();

            return dataInfoV;
        }


        public List<Tcc_TempUserTypeInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        public IQueryable<Tcc_TempUserTypeInfo> ReadAllInfoQueryable()
        {

            // UNION also drops duplicate rows. There is no ORDER BY, so the database decides the
            // row order. The prefixes are literal text in the SQL, not parameters.
            string cmdText = "select * from Tcc_TempUserTypeInfo where CardTypeName like '临%'";
            cmdText += " union ";
            cmdText += " select * from Tcc_TempUserTypeInfo where CardTypeName like '储%'";
            // AsQueryable wraps the rows returned by ReadInfoListBySQL, so the method keeps the
            // same IQueryable return type as the other services. ReadAllInfoList then calls ToList
            // on it.
            var v = ReadInfoListBySQL<Tcc_TempUserTypeInfo>(cmdText).AsQueryable();
            return v;
        }



        public List<Tcc_TempUserTypeInfo> ReadInfoListByUseState(bool useState)
        {
            // Filters on the boolean UseState and sorts by code inside the translated query.
            var vs = dataTableInfos.Where(dataInfo => dataInfo.UseState == useState).OrderBy(dataInfo => dataInfo.CardTypeCode);
            return vs.ToList();
        }

        public List<Tcc_TempUserTypeInfo> ReadInfoListLikeName(string likeName)
        {
            // IndexOf(...) >= 0 is a test for a substring anywhere in CardTypeName, not a prefix
            // match. Rows are sorted by CardTypeCode.
            var vs = dataTableInfos.Where(dataInfo => dataInfo.CardTypeName.IndexOf(likeName) >= 0)
                .OrderBy(dataInfo => dataInfo.CardTypeCode);
            return vs.ToList();
        }



    }
}
