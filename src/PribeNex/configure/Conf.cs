/*
 * Defines the application's configuration tree and converts it between JSON text and objects with
 * LitJSON. The tree is rooted at MConfig, with lists of device types, pools and addresses plus
 * static IP, main page, column hiding, notes and language settings. Property names double as JSON
 * member names, so renaming one changes the file format.
 */
using System.Collections.Generic;
using LitJson;

namespace PribeNex.configure {
    public class Conf {
        public class MConfig {
            public List<ConfType> Types { get; set; }
            public List<ConfPools> Pools { get; set; }
            public string minerAlgo { get; set; }
            public List<ConfIPs> IPs { get; set; }
            public ConfStaticIp staticIp { get; set; }
            public ConfMainPage mainPage { get; set; }
            public string hideColName { get; set; }
            public Dictionary<string, string> Notes { get; set; }
            public string Lang { get; set; }
        }

        public class ConfPools {
            public string url { get; set; }
            public string worker { get; set; }
        }
        public class ConfIPs {
            public string addr { get; set; }
            public string note { get; set; }
        }
        public class ConfType {
            public string type { get; set; }
            public string user { get; set; }
            public string pswd { get; set; }
        }

        public class ConfStaticIp {
            public string nextIp { get; set; }
            public string mask { get; set; }
            public string gate { get; set; }
            public string dns { get; set; }
        }

        public class ConfMainPage {
            public string hsL { get; set; }
            public string hsH { get; set; }
            public string thread { get; set; }
            public string timeout { get; set; }
        }


        /// <summary>
        /// Members missing from the JSON leave the matching property null, so lists such as Pools
        /// or IPs can be null after loading. Parse errors are not caught here.
        /// </summary>
        public static MConfig jsonToObj(string jString) {
            return JsonMapper.ToObject<MConfig>(jString);
        }

        /// <summary>
        /// LitJSON's pretty printer puts each member and array item on its own indented line, and
        /// leaves string values as they are.
        /// </summary>
        public static string ObjToJson(MConfig mObj) {
            JsonWriter writer = new JsonWriter();
            writer.PrettyPrint = true;
            JsonMapper.ToJson(mObj, writer);
            return writer.ToString();
        }

    }
}
