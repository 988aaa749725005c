/*
 * Describes a device overview reply and maps it to and from JSON through LitJSON. The reply is an
 * envelope with a success flag, a timestamp and a nested managerInfo block of memory figures,
 * uptime, identity and version strings.
 */
using LitJson;

namespace PribeNex.ApiOverView {
    internal class AOverView {

        public class jManagerInfo {
            public int usageMem { get; set; }
            public int totalMem { get; set; }
            public int availableMem { get; set; }
            public int cacheMem { get; set; }
            public string loadAverage { get; set; }
            public string upTime { get; set; }
            public string sn { get; set; }
            public string os { get; set; }
            public string ip { get; set; }
            public string macAddress { get; set; }
            public string protocol { get; set; }
            public string managerVersion { get; set; }
            public string kernelVersion { get; set; }
            public string hardwareVersion { get; set; }
            public string releaseDate { get; set; }
            public string model { get; set; }
        }
        public class jOverView {
            public bool success { get; set; }
            public ulong timestamp { get; set; }
            public string decorator { get; set; }
            public string ctx { get; set; }
            public string cxt { get; set; }
            public jManagerInfo managerInfo { get; set; }
        }

        /// <summary>
        /// LitJSON matches JSON member names to property names. Parse or type errors are not caught
        /// here and reach the caller, and members absent from the JSON leave their properties at
        /// default values.
        /// </summary>
        public static jOverView jsonToObj(string jString) {
            return JsonMapper.ToObject<jOverView>(jString);
        }

        public static string ObjToJson(jOverView mObj) {
            return JsonMapper.ToJson(mObj);
        }
    }
}
