/*
 * Reads visitor (temporary vehicle) records from the Tcc_VisitorInfo table by ID, by VisitorId, or
 * by car number plus state, and builds filtered lists. Each static helper creates a service, runs
 * one lookup and disposes the service in finally. Single-record reads return null when nothing
 * matches, and the car-number reads order by ID descending so the highest-ID match wins.
 * ReadInfoList adds its optional filters to one query that runs only at ToList.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

using Db_Modelso;
using Db_Modelso.Lantalia;

namespace Db_Services.Tcc
{
    /// <summary>
    /// 临时车记录服务
    /// </summary>
    public class Tcc_VisitorInfoService : Base_Service
    {

        static public Tcc_VisitorInfo ReadVisitorInfo(int ID)
        {
            Tcc_VisitorInfoService service = new Tcc_VisitorInfoService();
            try
            {
                return service.ReadOneInfo(ID);
            }
            finally
            {
                service.Dispose();
            }
        }

        /// <summary>
        /// Looks up by VisitorId rather than by the row ID that ReadVisitorInfo uses.
        /// </summary>
        static public Tcc_VisitorInfo ReadVisitorInfoByPlatformId(int ID)
        {
            Tcc_VisitorInfoService service = new Tcc_VisitorInfoService();
            try
            {
                return service.ReadOneVisitorInfo(ID);
            }
            finally
            {
                service.Dispose();
            }
        }

        static public Tcc_VisitorInfo ReadVisitorInfoByCarnumber(string carnumber)
        {
            Tcc_VisitorInfoService service = new Tcc_VisitorInfoService();
            try
            {
                return service.ReadInOneInfo(carnumber);
            }
            finally
            {
                service.Dispose();
            }
        }

        static public Tcc_VisitorInfo ReadOutVisitorInfoByCarnumber(string carnumber)
        {
            Tcc_VisitorInfoService service = new Tcc_VisitorInfoService();
            try
            {
                return service.ReadOutOneInfo(carnumber);
            }
            finally
            {
                service.Dispose();
            }
        }


    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 单个记录
    /// </summary>
    private System.Data.Linq.Table<Tcc_VisitorInfo> dataTableInfos;

    /// <summary>
    /// 构造函数
    /// </summary>
    public Tcc_VisitorInfoService()
    {
        // 数据表
        dataTableInfos = Db_Service.Tcc_VisitorInfoTable;
        this.TableInfos = dataTableInfos;   //合约用户基类只能处理TableInfos结构的数据类型

        this.ReadOneInfoDel = this.readOneInfoDelegateProc;   // 记录读取委托函数

        this.TableName = "Tcc_VisitorInfo";
    }

    /// <summary>
    /// The record handed to the base-class delegate is read again by its VisitorId, not its ID. An
    /// argument that is not a Tcc_VisitorInfo makes the as cast null, and the property access then
    /// throws.
    /// </summary>
    private Tcc_VisitorInfo readOneInfoDelegateProc(object dataInfo)
    {
        return this.ReadOneVisitorInfo((dataInfo as Tcc_VisitorInfo).VisitorId);
    }

    /// <summary>
    /// 读取一个记录
    /// </summary>
    /// <returns></returns>
    public Tcc_VisitorInfo ReadOneInfo(int ID)
    {
        Tcc_VisitorInfo dataInfo = null;
        var readQuery = from strInfo in dataTableInfos
                        where strInfo.ID == ID
                        select strInfo;

        // 如果查到数据
        if (readQuery.Count() > 0)
        {
            dataInfo = readQuery.First();
        }

        return dataInfo;
    }

    /// <summary>
    /// 读取一个记录
    /// </summary>
    /// <returns></returns>
    public Tcc_VisitorInfo ReadOneVisitorInfo(int visiorId)
    {
        Tcc_VisitorInfo dataInfo = null;
        var readQuery = from strInfo in dataTableInfos
                        where strInfo.VisitorId == visiorId
                        select strInfo;

        // 如果查到数据
        if (readQuery.Count() > 0)
        {
            dataInfo = readQuery.First();
        }

        return dataInfo;
    }

    /// <summary>
    /// 读取一个记录
    /// </summary>
    /// <returns></returns>
    public Tcc_VisitorInfo ReadOutOneInfo(string carnumber)
    {
        Tcc_VisitorInfo dataInfo = null;
        // Only rows with InState 1 qualify. Ordering by ID descending makes First() return the
        // highest-ID match for the car number.
        var readQuery = from strInfo in dataTableInfos
                        where strInfo.CarNumber.Equals(carnumber) && strInfo.InState == 1
                        orderby strInfo.ID descending
                        select strInfo;

        // 如果查到数据
        if (readQuery.Count() > 0)
        {
            dataInfo = readQuery.First();
        }

        return dataInfo;
    }


    /// <summary>
    /// 读取一个记录
    /// </summary>
    /// <returns></returns>
    public Tcc_VisitorInfo ReadInOneInfo(string carnumber)
    {
        Tcc_VisitorInfo dataInfo = null;
        // A row qualifies only when InState is 0 and its Begtime..Endtime window contains the
        // current time when the query runs. For example, a row from 08:00 to 18:00 matches at
        // 12:00 but not at 19:00.
        var readQuery = from strInfo in dataTableInfos
                        where strInfo.CarNumber.Equals(carnumber) && strInfo.InState == 0 && strInfo.Begtime <= DateTime.Now && strInfo.Endtime >= DateTime.Now
                        orderby strInfo.ID descending
                        select strInfo;

        // 如果查到数据
        if (readQuery.Count() > 0)
        {
            dataInfo = readQuery.First();
        }

        return dataInfo;
    }

    /// <summary>
    /// 读取临时车记录列表
    /// </summary>
    /// <returns></returns>
    public List<Tcc_VisitorInfo> ReadAllInfoList()
    {
        return this.ReadAllInfoQueryable().ToList();
    }

    /// <summary>
    /// 读取临时车记录列表
    /// </summary>
    /// <returns></returns>
    public System.Linq.IQueryable<Tcc_VisitorInfo> ReadAllInfoQueryable()
    {
        // The query is returned unexecuted, so callers can add filters before it runs.
        // ReadAllInfoList turns it into a list in ascending ID order.
        var readQuery = from dataInfo in dataTableInfos
                        orderby dataInfo.ID
                        select dataInfo;

        return readQuery;
    }

        /// <summary>
        /// 读取查询条件对应的列表。
        /// </summary>
        /// <param name="releaseState"></param>
        /// <param name="begDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <param name="examState"></param>
        /// <param name="actionDesc"></param>
        /// <param name="vehicleNo"></param>
        /// <returns></returns>
        public List<Tcc_VisitorInfo> ReadInfoList(int releaseState, DateTime begDateTime, DateTime endDateTime, int examState, string actionDesc, string vehicleNo)
    {
        // Each sentinel switches off its filter: releaseState -1, begDateTime MinValue,
        // endDateTime MaxValue, examState -1, and an empty vehicleNo or actionDesc. Example: (-1,
        // MinValue, end, 1, "", "A1") returns rows with OrderTime at or before end, ExamineState 1
        // and a CarNumber containing A1, highest ID first.
        IQueryable<Tcc_VisitorInfo> tmpDb = null;
 
        // 取得审批状态的车辆信息
        if (releaseState == -1)
        {
            tmpDb = dataTableInfos.OrderByDescending(dataInfo => dataInfo.ID);
        }
        else
        {
            tmpDb = dataTableInfos.Where(dataInfo => dataInfo.ReleaseState == releaseState).OrderByDescending(dataInfo => dataInfo.ID);
        }

        // 指定初始时间
 
        if (begDateTime != DateTime.MinValue)
        {
            // Both OrderTime bounds are inclusive.
            tmpDb = tmpDb.Where(p=>p.OrderTime >= begDateTime);
        }
 
        // 指定结束时间
        if (endDateTime != DateTime.MaxValue)
        {
            tmpDb = tmpDb.Where(p => p.OrderTime <= endDateTime);
        }
    
        // 审批状态
        if (examState != -1)
        {
            tmpDb = tmpDb.Where(p => p.ExamineState == examState);
        }
 
        // 车牌过虑
        if (!vehicleNo.Equals(""))
        {
            // IndexOf >= 0 is a substring match, so a partial plate matches every plate that
            // contains it. vehicleNo and actionDesc must not be null, since Equals is called on
            // them.
            tmpDb = tmpDb.Where(p => p.CarNumber.IndexOf(vehicleNo) >= 0);
        }
 
        // 下闸原因
        if (!actionDesc.Equals(""))
        {
            tmpDb = tmpDb.Where(p => p.Cause.IndexOf(actionDesc) >= 0);
        }
 
        // Every Where clause is added to the same queryable, so the filtering and the descending
        // ID order all happen in one query when ToList runs.
        return tmpDb.ToList();
    }
    }
}
