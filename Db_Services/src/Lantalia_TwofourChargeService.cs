/*
 * Looks up 24-hour charge records in the Tcc_TwofourCharge table, either one by vehicle number or
 * all of them ordered by charge time. The constructor hands the table and the lookup delegate to
 * Base_Service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;

namespace Db_Services
{
	/// <summary>
	/// 24小时卷收费()处理类
	/// </summary>
	public class Tcc_TwofourChargeService : Base_Service
	{
		System.Data.Linq.Table<Tcc_TwofourCharge> dataTableInfos;

		/// <summary>
		/// 构造函数
		/// </summary>
		public Tcc_TwofourChargeService()
		{
			dataTableInfos = Db_Service.Tcc_TwofourChargeTable;

			TableInfos = dataTableInfos;
			ReadOneInfoDel = new ReadOneInfoDelegate(readOneInfoDelegateProc);
			TableName = "Tcc_TwofourCharge";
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
		private Tcc_TwofourCharge readOneInfoDelegateProc(Object dataInfo)
		{
			// A null argument or one of another type throws NullReferenceException here.
			return ReadOneInfo((dataInfo as Tcc_TwofourCharge).VehicleNo);
		}

		/// <summary>
		/// 获取一个对象
		/// </summary>
		/// <param name="vehicleNo">车牌号</param>
		/// <returns></returns>
		public Tcc_TwofourCharge ReadOneInfo(string vehicleNo)
		{
			Tcc_TwofourCharge dataInfo = null;
			IQueryable<Tcc_TwofourCharge> Query = from data in dataTableInfos
													where (data.VehicleNo.Equals(vehicleNo))
													select data;
			// Null when no record has this vehicle number; when several do, First picks one with
			// no set order.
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
		public List<Tcc_TwofourCharge> ReadAllInfoList()
		{
			return ReadAllInfoQueryable().ToList();
		}

		public IQueryable<Tcc_TwofourCharge> ReadAllInfoQueryable()
		{
			// A deferred query sorted by ChargeTime, earliest first.
			return from data in dataTableInfos orderby data.ChargeTime select data;
		}
	}
}
