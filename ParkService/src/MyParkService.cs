/*
 * Exposes a JSON-over-POST WCF parking service. Each of the three contract operations logs its
 * received parameters, then compares the caller's sign with MD5.getMD5STR of the other arguments
 * concatenated in parameter order. Only on a match does it call OrderManager. A mismatched sign
 * returns a FAIL object without touching OrderManager. CalcMoney and DenyMoney also turn any
 * exception into a FAIL object with a system-error message, so the caller receives a result object
 * instead.
 */
using System;
using System.ServiceModel.Web;
using System.ServiceModel;
using ParkBusiness.Entity;
using Entity;
using ParkBusiness;
using Common;
using Log;

namespace ParkService
{
    //服务类
    public class MyParkService : IMyParkService
    {
        /// <summary>
        /// Source tag passed as the module argument of every log entry this class writes.
        /// </summary>
        private string module = "MyParkService.cs";
        /// <summary>
        /// One logger per service instance, shared by all operations.
        /// </summary>
        private IWriteLog logWrite = new WriteLog();

        //计算停车费用
        public ParkOrder CalcMoney(string trans_time, string carnum, int calctype ,string sign)
        {
            logWrite.Log(LogConstant.LogType.System, module, "ReceiveParam: trans_time={0} carnum={1} calctype={2} sign={3}.", trans_time, carnum, calctype, sign);
            try
            {
                // The int is appended as decimal text with no separator, so trans_time "T1",
                // carnum "A12" and calctype 3 hash the string "T1A123". The client must build the
                // same string in the same order.
                if (string.Equals(MD5.getMD5STR(trans_time + carnum + calctype), sign))
                {
                    // On a matching sign, the order returned by OrderManager goes back to the
                    // caller unchanged.
                    return OrderManager.CreateOrder(carnum, calctype);
                }
                else
                {
                    // On a signature mismatch, only carnum, error_msg and result_code are set on
                    // the reply.
                    ParkOrder temp = new ParkOrder();
                    temp.carnum = carnum;
                    temp.error_msg = "签名错误";
                    temp.result_code = "FAIL";
                    return temp;
                }
            }
            catch (Exception ex)
            {
                logWrite.Log(LogConstant.LogType.Exception, module, "Error occurs on CalcMoney modules: {0}.", ex.Message);
                ParkOrder error = new ParkOrder();
                error.carnum = carnum;
                error.error_msg = "系统错误";
                error.result_code = "FAIL";
                return error;
            }
        }

        //停车费支付完成通知
        public Result ChargeFinish(string trans_time, string orderno, int paystate,int sfmoney ,int paychannel, string tradeno, string sign)
        {
            logWrite.Log(LogConstant.LogType.System, module, "ReceiveParam: trans_time={0} orderno={1} paystate={2} sfmoney={3} paychannel={4} tradeno={6} sign={5}.", trans_time, orderno, paystate, sfmoney, paychannel, sign, tradeno);
            Result result = new Result();
            // The signed string is trans_time, orderno, paystate, sfmoney, paychannel and tradeno
            // appended in that order.
            if (string.Equals(MD5.getMD5STR(trans_time + orderno + paystate + sfmoney + paychannel + tradeno), sign))
            {
                // When UpdateOrder returns false, control leaves this block and falls through to
                // the generic processing-failed reply below.
                if (OrderManager.UpdateOrder(orderno, sfmoney, paystate, paychannel, tradeno))
                {
                    result.result_code = "SUCCESS";
                    result.result_msg = "处理成功";
                    return result;
                }
            }
            else
            {
                result.result_code = "FAIL";
                result.result_msg = "签名失败";
                return result;
            }
            // Reached only when the sign matched but UpdateOrder returned false.
            result.result_code = "FAIL";
            result.result_msg = "处理失败";
            return result;
        }

        public string GetOrderMealInfo(string strSSO)
        {
            return "ddddd";
        }

        public DenyOrder DenyMoney(string trans_time, string carnum, int months, int calctype, string sign)
        {
            logWrite.Log(LogConstant.LogType.System, module, "ReceiveParam: trans_time={0} carnum={1} month={4} calctype={2} sign={3}.", trans_time, carnum, calctype, sign, months);
            try
            {
                // months is signed between carnum and calctype. calctype only takes part in this
                // check and is not passed on to CreateDenyOrder.
                if (string.Equals(MD5.getMD5STR(trans_time + carnum + months + calctype), sign))
                {
                    return OrderManager.CreateDenyOrder(carnum, months);
                }
                else
                {
                    // temp_fee and total_fee are set to 0 on both FAIL replies from this method.
                    DenyOrder temp = new DenyOrder();
                    temp.carnum = carnum;
                    temp.error_msg = "签名错误";
                    temp.result_code = "FAIL";
                    temp.temp_fee = 0;
                    temp.total_fee = 0;
                    return temp;
                }
            }
            catch (Exception ex)
            {
                logWrite.Log(LogConstant.LogType.Exception, module, "Error occurs on CalcMoney modules: {0}.", ex.Message);
                DenyOrder error = new DenyOrder();
                error.carnum = carnum;
                error.error_msg = "系统错误";
                error.result_code = "FAIL";
                error.temp_fee = 0;
                error.total_fee = 0;
                return error;
            }
        }
    }
    //服务接口
    [ServiceContract]
    public interface IMyParkService
    {
        /// <summary>
        /// WrappedRequest means the JSON body is an object whose member names match the parameter
        /// names, such as trans_time, carnum, calctype and sign.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "CalcMoney", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        ParkOrder CalcMoney(string trans_time, string carnum, int calctype, string sign);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "DenyMoney", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        DenyOrder DenyMoney(string trans_time, string carnum, int months, int calctype, string sign);

        [OperationContract]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.WrappedRequest, UriTemplate = "ChargeFinish", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
        Result ChargeFinish(string trans_time, string orderno, int paystate,int sfmoney ,int paychannel, string tradeno, string sign);
    }
}
