/*
 * Converts device command replies of the form {code, data} to and from JSON with LitJSON, and
 * sends a reboot call to one device address, reducing its outcome to a short status text.
 */
using System;
using HttpTest;

using LitJson;

namespace PribeNex.ApiCmdRet {
    internal class ACmdRet {
        public class jCmdRet {
            public int code { get; set; }
            public object data { get; set; }
        }
        /// <summary>
        /// Invalid JSON is logged and yields a jCmdRet with code -1, no success, and null data.
        /// </summary>
        public static jCmdRet jsonToObj(string jString) {
            jCmdRet cmdRsp = new jCmdRet();
            try {
                cmdRsp = JsonMapper.ToObject<jCmdRet>(jString);
            } catch (Exception exp) {
                Console.WriteLine(" !!!!!! jsonToObj failed: " + exp.Message);
                cmdRsp.code = -1;
            }
            return cmdRsp;
        }

        public static string ObjToJson(jCmdRet mObj) {
            return JsonMapper.ToJson(mObj);
        }

        /// <summary>
        /// Result code 0 gives the success text and any other code the failure text. An exception
        /// from the call gives the error text plus its message. The string cast runs before the
        /// try, so a non-string ipAddr throws instead of returning text.
        /// </summary>
        public static string apiReboot(object ipAddr) {
            string strIP = (string)ipAddr;
            try {
                var result = HttpUtil.HttpManagerAPI("http://" + strIP + "/api/reboot", "{}");
                if (result.code == 0) {
                    return "成功";
                }
                return "失败";
            }
            catch (Exception ee) {
                return "错误：" + ee.Message;
            }
        }
    }
}
