/*
 * Carries one reply's message type, return code, return message and payment type as strings.
 */
using System;

namespace DallaVia.CmdData
{
    public class Result
    {
        public String MsgType { get; set; }
        public String ReturnCode { get; set; }
        public String ReturnMsg { get; set; }
        public string PayType { get; set; }
    }
}
