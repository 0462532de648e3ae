namespace Db_Models
{
    /// <summary>
    /// 销售凭证报表记录. Form_Report_SysLogInfo names this type in a using alias (SalesVoucher) and
    /// uses no member of it, so it holds none.
    /// </summary>
    public class Report_SalesVoucherInfo
    {
    }
}
