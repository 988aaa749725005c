/*
 * Models a device running status reply and converts it to and from JSON with LitJSON. The reply
 * covers chip and chain counts, hash rates, temperatures, fan and power supply readings, and pool
 * and worker settings.
 */
using LitJson;

namespace PribeNex.ApiRunningStatus {
    internal class ARunStatus {
        /// <summary>
        /// Flat record whose property names must equal the JSON member names. The object-typed
        /// fields take whatever value LitJSON produces for them, while the int, double and ulong
        /// fields expect numbers.
        /// </summary>
        public class ARunSts {
            public int chipCount { get; set; }
            public int chainCount { get; set; }
            public string hashboardStatus { get; set; }
            public int psuMaxOutTemp { get; set; }
            public string bin { get; set; }
            public object isFanFullSpeedMode { get; set; }
            public int psuMaxInTemp { get; set; }
            public int fanV { get; set; }
            public string protocol { get; set; }
            public int sharesSent { get; set; }
            public object temperature2 { get; set; }
            public object temperature1 { get; set; }
            public int psuPower1 { get; set; }
            public int psuPower2 { get; set; }
            public string rejectedRate { get; set; }
            public string hardwareVersion { get; set; }
            public int normalChipCount { get; set; }
            public double hsRate { get; set; }
            public string sn { get; set; }
            public int psuMaxI { get; set; }
            public string worker { get; set; }
            public object minSpeed { get; set; }
            public string ip { get; set; }
            public int jobs { get; set; }
            public int psuMaxV { get; set; }
            public string scanStatus { get; set; }
            public int diff { get; set; }
            public object maxSpeed { get; set; }
            public string minerType { get; set; }
            public string version { get; set; }
            public string url { get; set; }
            public ulong upTime { get; set; }
            public double avgHsRate { get; set; }
            public int fanI { get; set; }
        }

        /// <summary>
        /// There is no exception handling here, so malformed JSON, or a value that does not fit the
        /// declared property type, throws to the caller.
        /// </summary>
        public static ARunSts jsonToObj(string jString) {
            return JsonMapper.ToObject<ARunSts>(jString);
        }

        /// <summary>
        /// Every public property is written out, including those left null or zero.
        /// </summary>
        public static string ObjToJson(ARunSts mObj) {
            return JsonMapper.ToJson(mObj);
        }
    }
}
