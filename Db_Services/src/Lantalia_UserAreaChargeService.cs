/*
 * Reads per-area charge records from the Tcc_UserAreaCharge table, matched by record ID, by card
 * type and area, or by ChargeID. The constructor passes the table, its name and a lookup delegate
 * to Base_Service. The static ReadUserAreaChargeList wraps one area query in a short-lived
 * instance. None of these methods catch exceptions, so query failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;

namespace Db_Services
{
	/// <summary>
	/// 分区()处理类
	/// </summary>
	public class Tcc_UserAreaChargeService : Base_Service
	{
		System.Data.Linq.Table<Tcc_UserAreaCharge> dataTableInfos;
		/// <summary>
		/// 通过分区编号获取分区收费列表
		/// </summary>
		/// <param name="areaID">分区编号</param>
		/// <returns></returns>
		public static List<Tcc_UserAreaCharge> ReadUserAreaChargeList(Guid areaID)
		{
			Tcc_UserAreaChargeService twfService = new Tcc_UserAreaChargeService();
			try
			{
				// ToList inside ReadInfoListByAreaID runs the query before Dispose runs in
				// finally.
				return twfService.ReadInfoListByAreaID(areaID);
			}
			finally
			{
				twfService.Dispose();
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public Tcc_UserAreaChargeService()
		{
			dataTableInfos = Db_Service.Tcc_UserAreaChargeTable;

			TableInfos = dataTableInfos;
			ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
			TableName = "Tcc_UserAreaCharge";
		}

		/// <summary>
		/// 初始化常量字段
		/// </summary>
		public void InitConst()
		{
		}

		/// <summary>
		/// 基类的ReadOneInfo方法的代理方法
		/// </summary>
		/// <param name="dataInfo">传入用于查询的数据参数</param>
		/// <returns></returns>
		private Tcc_UserAreaCharge readOneInfoDelegateProc(Object dataInfo)
		{
			Tcc_UserAreaCharge userAreaCharge = dataInfo as Tcc_UserAreaCharge;
			// A null or wrongly typed argument gives null instead of throwing.
			if (userAreaCharge != null)
			{
				return ReadOneInfo(userAreaCharge.RecordID);
			}

			return null;
		}

		/// <summary>
		/// 获取一个对象
		/// </summary>
		/// <param name="recordID">ID编号</param>
		/// <returns></returns>
		public Tcc_UserAreaCharge ReadOneInfo(Guid recordID)
		{
			Tcc_UserAreaCharge dataInfo = null;
			IQueryable<Tcc_UserAreaCharge> Query = from data in dataTableInfos
													where (data.RecordID.Equals(recordID))
													select data;
			// Null when no record has this ID.
			if (Query.Count() > 0)
			{
				dataInfo = Query.First();
			}

			return dataInfo;
		}
		/// <summary>
		/// The first record for this card type and area, or null; when several match, which one
		/// comes back is not fixed.
		/// </summary>
		public Tcc_UserAreaCharge ReadOneInfo(string cardType, Guid areaID)
		{
			Tcc_UserAreaCharge dataInfo = null;
			IQueryable<Tcc_UserAreaCharge> Query = from data in dataTableInfos
												   where (data.CardTypeCode.Equals(cardType) && data.AreaID.Equals(areaID))
												   select data;
			if (Query.Count() > 0)
			{
				dataInfo = Query.First();
			}

			return dataInfo;
		}
		/// <summary>
		/// Finds a record with the same card type and area but a different ChargeID, so a caller
		/// can tell whether another charge already uses that pair. For example, if only ChargeID A
		/// holds card type X in area Z, passing A returns null and passing B returns A's record.
		/// </summary>
		public Tcc_UserAreaCharge ReadOneInfo(Guid ChargeID, string cardType, Guid areaID)
		{
			Tcc_UserAreaCharge dataInfo = null;
			IQueryable<Tcc_UserAreaCharge> Query = from data in dataTableInfos
												   where (data.CardTypeCode.Equals(cardType) && data.AreaID.Equals(areaID) && !data.ChargeID.Equals(ChargeID))
												   select data;
			if (Query.Count() > 0)
			{
				dataInfo = Query.First();
			}

			return dataInfo;
		}
		
		/// <summary>
		/// 读取所有的对象列表
		/// </summary>
		/// <returns></returns>
		public List<Tcc_UserAreaCharge> ReadAllInfoList()
		{
			return ReadAllInfoQueryable().ToList();
		}

		public IQueryable<Tcc_UserAreaCharge> ReadAllInfoQueryable()
		{
			// A deferred query sorted by card type code.
			return from data in dataTableInfos orderby data.CardTypeCode select data;
		}

		/// <summary>
		/// 通过车辆类型编号读取
		/// </summary>
		/// <param name="cardType"></param>
		/// <returns></returns>
		public List<Tcc_UserAreaCharge> ReadInfoListByCardType(string cardType)
		{
			// Rows for one card type, grouped by area through the AreaID sort.
			IQueryable<Tcc_UserAreaCharge> Query = from dataInfo in dataTableInfos
													 where dataInfo.CardTypeCode.Equals(cardType)
													 orderby dataInfo.AreaID
													select dataInfo;
			return Query.ToList();
		}

		/// <summary>
		/// 通过分区编号读取
		/// </summary>
		/// <param name="areaID"></param>
		/// <returns></returns>
		public List<Tcc_UserAreaCharge> ReadInfoListByAreaID(Guid areaID)
		{
			// All rows for one area, sorted by card type code.
			IQueryable<Tcc_UserAreaCharge> Query = from dataInfo in dataTableInfos
												   where dataInfo.AreaID.Equals(areaID)
												   orderby dataInfo.CardTypeCode
												   select dataInfo;
			return Query.ToList();
		}

		/// <summary>
		/// 通过ChargeID读取
		/// </summary>
		/// <param name="chargeID"></param>
		/// <returns></returns>
		public List<Tcc_UserAreaCharge> ReadInfoListByChargeID(Guid chargeID)
		{
			// All rows for one charge, sorted by card type code.
			IQueryable<Tcc_UserAreaCharge> Query = from dataInfo in dataTableInfos
												   where dataInfo.ChargeID.Equals(chargeID)
												   orderby dataInfo.CardTypeCode
												   select dataInfo;
			return Query.ToList();
		}

	}

}
