/*
 * Wraps JSON work: it serializes any object with JavaScriptSerializer and reads values from one
 * parsed JObject that the instance keeps between calls. bLoadJsonData must succeed first, because
 * the value getters return false while bolok is false. Reading an array takes two steps:
 * bJArrCount selects the array under a key and stores it in JArr, then Get_JsonJArrValue reads
 * fields from rows of that stored array. Failures come back as false returns, not exceptions.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Json;


using System.Web.Script.Serialization;//å¼ç¨dll
namespace Net_Devices
{
    public class ClsJson
    {
       
        /// <summary>
        /// Holds the last successfully parsed object. A failed parse leaves the old object in place
        /// but clears bolok, which blocks the getters.
        /// </summary>
        JObject Jsobj;
       
        /// <summary>
        /// Set by bJArrCount and read by Get_JsonJArrValue, so the count call must come first for
        /// the key that is wanted.
        /// </summary>
        JArray JArr;
        bool bolok;
       

        //json
        public bool bolObjToJsonStr(object obj, out string jsonStr)
        {
            
            JavaScriptSerializer Serializer = new JavaScriptSerializer();//å»ºç«å¯¹è±¡
            jsonStr = "";
            try
            {
                jsonStr = Serializer.Serialize(obj);//å©ç¨å¯¹è±¡æ¥è½¬æjsonæ ¼å¼çå­ç¬¦ä¸²
                Serializer = null;
                return true;
            }
            catch (System.Exception)
            {
                Serializer = null;
                return false;
            }
        }


        
        public bool bLoadJsonData(string JsonData)
        {
            bolok = false;
           
            try
            {
                Jsobj = JObject.Parse(JsonData);
                bolok = true;
            }
            catch (System.Exception)
            {
                bolok = false;
            }
            
            return bolok;

        }

     
        public bool Get_JsonValue(string JsKey,ref string JsVaue)
        {
            bool bhandOk = false;
            JsVaue = "";
            if (bolok)
            {
                try
                {
                    // A missing key makes GetValue return null, so ToString throws. The catch then
                    // puts the exception message into JsVaue and returns false.
                    JsVaue = Jsobj.GetValue(JsKey).ToString();
                    bhandOk = true;
                }
                catch (System.Exception ex)
                {
                    JsVaue = ex.Message;
                    bhandOk = false;
                }

            }
            return bhandOk;
        }


        public bool bJArrCount(string JsKey,ref int JAcount)
        {
            bool bhandOk = false;
            try
            {
                // This runs without checking bolok. A missing key, a non-array value or a null
                // Jsobj all throw and are reported as false with a count of 0.
                JArr = (JArray)Jsobj[JsKey];
                JAcount = JArr.Count;
                
                bhandOk = true;
            }
            catch (System.Exception)
            {
                bhandOk = false;
                JAcount = 0;
            }
            return bhandOk;
        }

        public bool Get_JsonJArrValue(string JsKey,int RowId, ref string JsVaue)
        {
            bool bhandOk = false;
            JsVaue = "";
            if (bolok)
            {
                try
                {
                    // A RowId outside the array, or a row without JsKey, throws; the exception
                    // message comes back in JsVaue.
                    JsVaue = JArr[RowId][JsKey].ToString();
                    bhandOk = true;
                }
                catch (System.Exception ex)
                {
                    JsVaue = ex.Message;
                    bhandOk = false;
                }

            }
            return bhandOk;
        }
        
       

      


      
    }
}
