/*
 * Parses JSON replies from a device's HTTP API into small result objects. Most replies are an
 * envelope of code, msg or dataType, and data. StandardType supplies that envelope for the serial
 * number and chart readers. Network and NetworkInfo unwrap a network string of KEY=VALUE lines and
 * copy the known keys into fields. Some readers signal failure with null and others with an empty
 * string, and none catch LitJSON parse errors.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace PribeNex.EthApi {
    internal class Network {
        public class reNetwork {
            public int code { get; set; }
            public __network data { get; set; }
            public string msg { get; set; }
        }
        public class __network {
            public string network { get; set; }
        }
        public class netConf {
            public string type { get; set; }
            public string mac { get; set; }
            public string netmask { get; set; }
            public string gateway { get; set; }
        }

        public static netConf jsonToObj(string jString) {
            netConf retStr = new netConf();
            reNetwork reply = JsonMapper.ToObject<reNetwork>(jString);
            if (reply == null || reply.data == null || reply.data.network == null) return null;
            string[] lineStrs = reply.data.network.Split('\n');
            foreach (String s in lineStrs) {
                string[] parts = s.Split('=');
                if (string.Compare(parts[0], "NETWORKTYPE") == 0) {
                    retStr.type = parts[1];
                } else if (string.Compare(parts[0], "MAC_ADDR") == 0) {
                    retStr.mac = parts[1];
                } else if (string.Compare(parts[0], "NETMASK") == 0) {
                    retStr.netmask = parts[1];
                } else if (string.Compare(parts[0], "GATEWAY") == 0) {
                    retStr.gateway = parts[1];
                }
            }
            return retStr;
        }
    }

    
    internal class Version {
        public class strVersion {
            public string type { get; set; }
            public string ver_sw { get; set; }
            public string ver_hw { get; set; }
        }
        public class Key {
            public string version { get; set; }
        }

        public class Data {
            public string ASICModel { get; set; }
            public string minerModel { get; set; }
            public string version { get; set; }
            public string initMiner { get; set; }
        }

        /// <summary>
        /// A non-empty minerModel wins; otherwise ASICModel BM1397 gives LV05, and anything else
        /// gives LV06. Example: minerModel empty, ASICModel BM1397, version 2.1 and initMiner lucky
        /// give type and ver_hw LV05 and ver_sw 2.1. When initMiner is not lucky, the result is a
        /// non-null strVersion with every field null.
        /// </summary>
        public static strVersion jsonToObj(string jString) {
            strVersion retStr = new strVersion();
            Data _data = JsonMapper.ToObject<Data>(jString);
            if (_data == null) return null;
            string mType = "LV06";
            if (_data.minerModel != null && _data.minerModel != "") {
                mType = _data.minerModel;
            } else if (_data.ASICModel == "BM1397") {
                mType = "LV05";
            }
            if (_data.initMiner == "lucky") {
                retStr.type = mType;
                retStr.ver_sw = _data.version;
                retStr.ver_hw = mType;
            }
            return retStr;
        }
    }

    internal class StandardType {
        /// <summary>
        /// Shared reply envelope read by HashBoardSN, CtrlBoardSN and HashChart; data arrives as
        /// one string.
        /// </summary>
        public class Key {
            public int code { get; set; }
            public string dataType { get; set; }
            public string data { get; set; }
        }

        public static Key jsonToObj(string jString) {
            return JsonMapper.ToObject<Key>(jString);
        }
    }

    internal class HashBoardSN {
        /// <summary>
        /// Every SN: substring is removed before splitting. Each line longer than one character is
        /// then split at colons: the first piece becomes the key and the second the value, and any
        /// further pieces are dropped. Example: SN:0:ABC and SN:1:DEF on separate lines give {0:
        /// ABC, 1: DEF}. A repeated key makes Dictionary.Add throw.
        /// </summary>
        public static Dictionary<string, string> jsonToObj(string jString) {
            Dictionary<string, string> jbankSN = new Dictionary<string, string>();
            StandardType.Key reply = StandardType.jsonToObj(jString);
            if (reply == null) return null;
            if (reply.code != 0) return null;
            string[] lineStrs = reply.data.ToString().Replace("SN:", "").Split('\n');
            foreach (String s in lineStrs) if (s.Length > 1){
                string[] parts = s.Split(':');
                jbankSN.Add(parts[0], parts[1]);
            }
            return jbankSN;
        }
    }

    internal class getMinerAging {
        public class Key {
            public int code { get; set; }
            public string msg { get; set; }
            public data data { get; set; }
        }

        public class data {
            public string boardSn { get; set; }
            public string machineSn { get; set; }
            public long time { get; set; }
            public string token { get; set; }
        }

        /// <summary>
        /// Only the inner data is returned; the envelope's code and msg are not checked. A failing
        /// reply therefore yields whatever data it carries, or null if it has none.
        /// </summary>
        public static data jsonToObj(string jString) {
             return JsonMapper.ToObject<Key>(jString).data;
        }
    }

    internal class getMinerAgingInfo {
        public class Key {
            public int code { get; set; }
            public string msg { get; set; }
            public data data { get; set; }
        }

        public class data {
            public string hashActual { get; set; }
        }

        /// <summary>
        /// Same unwrapping as getMinerAging: code and msg are ignored, and only data, holding
        /// hashActual, is returned.
        /// </summary>
        public static data jsonToObj(string jString) {
            return JsonMapper.ToObject<Key>(jString).data;
        }
    }

    internal class CtrlBoardSN {
        /// <summary>
        /// An empty string stands for a missing reply and for a nonzero code alike. Callers cannot
        /// tell either case from a reply whose data is blank after trimming.
        /// </summary>
        public static string jsonToObj(string jString) {
            StandardType.Key _Key = StandardType.jsonToObj(jString);
            if (_Key == null) return "";
            if (_Key.code != 0) return "";
            return _Key.data.Trim();
        }
    }

    internal class HashChart {
        /// <summary>
        /// Same rules as CtrlBoardSN: an empty string on a missing reply or nonzero code, otherwise
        /// data with surrounding whitespace trimmed.
        /// </summary>
        public static string jsonToObj(string jString) {
            StandardType.Key _Key = StandardType.jsonToObj(jString);
            if (_Key == null) return "";
            if (_Key.code != 0) return "";
            return _Key.data.Trim();
        }
    }

    internal class NetworkInfo {
        public class strNetwork {
            public string type { get; set; }
            public string ip { get; set; }
            public string mac { get; set; }
            public string mask { get; set; }
            public string gw { get; set; }
        }

        public class Key {
            public string network { get; set; }
        }

        public class Data {
            public int code { get; set; }
            public string msg { get; set; }
            public Key data { get; set; }
        }

        /// <summary>
        /// Works like Network.jsonToObj but also reads IP_ADDR. Only lines that split into exactly
        /// two parts are used, so blank lines, lines without = and values that themselves contain =
        /// are skipped.
        /// </summary>
        public static strNetwork jsonToObj(string jString) {
            strNetwork retStr = new strNetwork();
            Data reply = JsonMapper.ToObject<Data>(jString);
            if (reply == null || reply.data == null || reply.data.network == null) return null;
            string[] lineStrs = reply.data.network.Split('\n');
            foreach (String s in lineStrs) {
                string[] parts = s.Split('=');
                if (parts.Length == 2) {
                    if (string.Compare(parts[0], "NETWORKTYPE") == 0) {
                        retStr.type = parts[1];
                    } else if (string.Compare(parts[0], "IP_ADDR") == 0) {
                        retStr.ip = parts[1];
                    } else if (string.Compare(parts[0], "MAC_ADDR") == 0) {
                        retStr.mac = parts[1];
                    } else if (string.Compare(parts[0], "NETMASK") == 0) {
                        retStr.mask = parts[1];
                    } else if (string.Compare(parts[0], "GATEWAY") == 0) {
                        retStr.gw = parts[1];
                    }
                }
            }
            return retStr;
        }
    }
}
