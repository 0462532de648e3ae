/*
 * Reads temporary-user permission rows keyed by card type code and channel ID. The constructor
 * binds the table, table name and lookup delegate into the base class. The read methods query the
 * typed table with LINQ and materialize the results with ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using Db_Models;
using System.Linq.Expressions;


namespace Db_Services
{
    public class Tcc_TempUserPurviewService : Base_Service
    {
        /// <summary>
        /// Typed handle to the table that is also assigned to the base TableInfos.
        /// </summary>
        private Table<Tcc_TempUserPurviewInfo> dataTableInfos;

        public Tcc_TempUserPurviewService()
            : base()
        {
            dataTableInfos = Db_Service.Tcc_TempUserPurviewInfoTable;

            TableInfos = dataTableInfos;

            ReadOneInfoDel = readOneInfoDelegateProc;
            TableName = "Tcc_TempUserPurviewInfo";
        }

        public void InitConst()
        {
        }

        /// <summary>
        /// A non-matching type gives null from the as cast, which then throws when CardTypeCode is
        /// read.
        /// </summary>
        Tcc_TempUserPurviewInfo readOneInfoDelegateProc(object dataInfo)
        {
            var aaddii = dataInfo as Tcc_TempUserPurviewInfo;
            return ReadOneInfo(aaddii.CardTypeCode,aaddii.ChannelID);
        }

        /// <summary>
        /// A row is identified by the pair. The method returns null if no row has both values. If
        /// the pair is duplicated, First returns one of them with no ordering applied.
        /// </summary>
        public Tcc_TempUserPurviewInfo ReadOneInfo(string cardTypeCode,Guid channelID)
        {
            Tcc_TempUserPurviewInfo dataInfoV = null;

            var vehicleInfos = dataTableInfos.Where(dataInfo => dataInfo.CardTypeCode.Equals(cardTypeCode) 
                                                            && dataInfo.ChannelID.Equals(channelID));
            if (vehicleInfos.Count() > 0)
                dataInfoV = vehicleInfos.First();

            return dataInfoV;

        }


        public List<Tcc_TempUserPurviewInfo> ReadAllInfoList()
        {
            return ReadAllInfoQueryable().ToList();
        }

        public IQueryable<Tcc_TempUserPurviewInfo> ReadAllInfoQueryable()
        {
            return dataTableInfos.OrderBy(dataInfo => dataInfo.ChannelID);
        }


        /// <summary>
        /// Filters on card type code, not on any vehicle ID, and returns the matching rows sorted
        /// by ChannelID.
        /// </summary>
        public List<Tcc_TempUserPurviewInfo> ReadInfoListByVehicleID(string cardTypeCode)
        {
            var vs = dataTableInfos.Where(dataInfo => dataInfo.CardTypeCode == cardTypeCode)
                                   .OrderBy(dataInfo => dataInfo.ChannelID);
            return vs.ToList();
        }

        public List<Tcc_TempUserPurviewInfo> ReadInfoListByChannelID(Guid channelID)
        {
            // Every returned row has the same ChannelID, so this OrderBy leaves the actual row
            // order to the database.
            var vs = dataTableInfos.Where(dataInfo => dataInfo.ChannelID == channelID).OrderBy(dataInfo => dataInfo.ChannelID);
            return vs.ToList();
        }

       
    }
}
