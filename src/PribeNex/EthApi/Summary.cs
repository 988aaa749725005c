/*
 * Turns a device's JSON status reply into the flatter Key record. JsonMapper fills ApiEthSmy from
 * the text, and jsonToObj copies a chosen subset of its fields into a single Key. That Key is
 * returned in a list that always holds exactly one element. Key fields that are not copied, such
 * as NAME, ALGO, SOLV and DIFF, stay null.
 */
using System;
using System.Collections.Generic;
using LitJson;
using System.Net.Http;


namespace PribeNex.EthApi
{
    class Summary
    {
        /// <summary>
        /// Share counters appear twice: ACC and REJ hold sharesAccepted and sharesRejected as text,
        /// while the int properties of the same names keep the numbers.
        /// </summary>
        public class Key
        {
            public String NAME { get; set; }
            public String VER { get; set; }
            public String API { get; set; }
            public String ALGO { get; set; }
            public String CPUS { get; set; }
            public String KHS { get; set; }
            public String SOLV { get; set; }
            public String ACC { get; set; }
            public String REJ { get; set; }
            public string ACCMN { get; set; }
            public String DIFF { get; set; }
            public String TEMP { get; set; }
            public String FAN { get; set; }
            public String FREQ { get; set; }
            public String UPTIME { get; set; }
            public String TS { get; set; }
            public String stratumURL { get; set; }
            public int stratumPort { get; set; }
            public String stratumUser { get; set; }
            public Double power { get; set; }
            public int coreVoltage { get; set; }
            public int frequency { get; set; }
            public int coreVoltageActual { get; set; }
            public int  sharesAccepted { get; set; }
            public int sharesRejected { get; set; }
        }

        public class ApiEthSmy
        {
            public double power { get; set; }
            public double voltage { get; set; }
            public double current { get; set; }
            public int fanSpeed { get; set; }
            public double temp { get; set; }
            public double hashRate { get; set; }
            public string bestDiff { get; set; }
            public int freeHeap { get; set; }
            public int coreVoltage { get; set; }
            public int coreVoltageActual { get; set; }
            public int frequency { get; set; }
            public string ssid { get; set; }
            public string wifiPass { get; set; }
            public string wifiStatus { get; set; }
            public int sharesAccepted { get; set; }
            public int sharesRejected { get; set; }
            public int uptimeSeconds { get; set; }
            public string ASICModel { get; set; }
            public string minerModel { get; set; }
            public string stratumURL { get; set; }
            public int stratumPort { get; set; }
            public string stratumUser { get; set; }
            public string version { get; set; }
            public string runningPartition { get; set; }
            public int flipscreen { get; set; }
            public int invertscreen { get; set; }
            public int invertfanpolarity { get; set; }
            public int autofanspeed { get; set; }
            public int fanspeed { get; set; }
        }

        public static List<Key> jsonToObj(String jString)
        {
            var ethsummary = JsonMapper.ToObject<ApiEthSmy>(jString);
            var resulist = new List<Key>();
            Key result = new Key();
            // The JSON must contain version, because ToString on a null version throws, and
            // nothing here catches that or JsonMapper's own errors.
            result.VER = ethsummary.version.ToString();
            result.ACC = ethsummary.sharesAccepted.ToString();
            result.REJ = ethsummary.sharesRejected.ToString();
            // Doubles become text through the current culture, so a temp of 55.5 can come out as
            // "55.5" or "55,5" depending on the machine's settings.
            result.TEMP = ethsummary.temp.ToString();
            result.FAN = ethsummary.fanSpeed.ToString();
            result.KHS = ethsummary.hashRate.ToString();
            // UPTIME keeps the raw count of seconds; for example, 3600 becomes "3600", with no
            // conversion to hours or days.
            result.UPTIME = ethsummary.uptimeSeconds.ToString();
            result.stratumURL = ethsummary.stratumURL;
            result.stratumPort = ethsummary.stratumPort;
            result.stratumUser = ethsummary.stratumUser;
            result.frequency = ethsummary.frequency;
            result.coreVoltage = ethsummary.coreVoltage;
            result.coreVoltageActual = ethsummary.coreVoltageActual;
            // power and the voltage and frequency values are copied as numbers, not text, unlike
            // the fields above.
            result.power = ethsummary.power;
            result.sharesAccepted = ethsummary.sharesAccepted;
            result.sharesRejected = ethsummary.sharesRejected;
            resulist.Add(result);
            return resulist;
        }
    }
}
