/*
 * Feeds sample JSON replies to each API parser's jsonToObj and checks the typed objects that come
 * back. The first test pins down which reply keys land in which fields. The second pins down how
 * each parser handles invalid JSON, a nonzero code or missing keys: some return -1, null or empty
 * text, and others throw. Std builds the plain code/data replies that several parsers share.
 */
using System;
using System.Collections.Generic;
using PribeNex.ApiCmdRet;
using PribeNex.ApiOverView;
using PribeNex.ApiRunningStatus;
using PribeNex.EthApi;
using Xunit;

namespace PribeNex.Tests
{
    public class ParserTests
    {
        /// <summary>
        /// This one status reply feeds both Summary and EthApi.Version. With minerModel empty,
        /// Version reports LV05 for both type and ver_hw.
        /// </summary>
        const string Info = "{\"power\":12.5,\"fanSpeed\":80,\"temp\":55,\"hashRate\":480,\"bestDiff\":\"1.2M\",\"coreVoltage\":1200,"
            + "\"coreVoltageActual\":1190,\"frequency\":500,\"sharesAccepted\":10,\"sharesRejected\":2,\"uptimeSeconds\":3600,"
            + "\"ASICModel\":\"BM1397\",\"minerModel\":\"\",\"stratumURL\":\"pool.lan\",\"stratumPort\":3333,\"stratumUser\":\"w1\","
            + "\"version\":\"2.1.0\",\"initMiner\":\"lucky\"}";

        /// <summary>
        /// The data text is inserted without escaping, so callers write line breaks as \\n to keep
        /// the JSON valid.
        /// </summary>
        static string Std(int code, string data)
        {
            return "{\"code\":" + code + ",\"dataType\":\"text\",\"data\":\"" + data + "\"}";
        }

        [Fact]
        public void EachParserMapsItsReply()
        {
            Summary.Key smy = Summary.jsonToObj(Info)[0];
            // Numeric reply values such as sharesAccepted and fanSpeed come back as strings in
            // these fields.
            Assert.Equal(new[] { "2.1.0", "10", "2", "80", "3600" }, new[] { smy.VER, smy.ACC, smy.REJ, smy.FAN, smy.UPTIME });
            Assert.Equal(3333, smy.stratumPort);
            Assert.Equal(12.5, smy.power);
            Assert.Equal(1190, smy.coreVoltageActual);
            // Info has no key for NAME, so NAME stays null.
            Assert.Null(smy.NAME);

            EthApi.Version.strVersion ver = EthApi.Version.jsonToObj(Info);
            Assert.Equal(new[] { "LV05", "2.1.0", "LV05" }, new[] { ver.type, ver.ver_sw, ver.ver_hw });

            var net = Network.jsonToObj("{\"code\":0,\"msg\":\"\",\"data\":{\"network\":\"NETWORKTYPE=dhcp\\nMAC_ADDR=aa:bb\\nNETMASK=255.0.0.0\\nGATEWAY=gw\"}}");
            Assert.Equal(new[] { "dhcp", "aa:bb", "255.0.0.0", "gw" }, new[] { net.type, net.mac, net.netmask, net.gateway });
            var info = NetworkInfo.jsonToObj("{\"code\":0,\"msg\":\"\",\"data\":{\"network\":\"NETWORKTYPE=static\\nIP_ADDR=dev\\nMAC_ADDR=m\\nNETMASK=n\\nGATEWAY=g\"}}");
            Assert.Equal(new[] { "static", "dev", "m", "n", "g" }, new[] { info.type, info.ip, info.mac, info.mask, info.gw });

            Assert.Equal("text", StandardType.jsonToObj(Std(0, "x")).dataType);
            // Each SN:index:serial line becomes one entry keyed by index, and the trailing line
            // break adds no entry.
            Assert.Equal(new Dictionary<string, string> { { "0", "AAA" }, { "1", "BBB" } }, HashBoardSN.jsonToObj(Std(0, "SN:0:AAA\\nSN:1:BBB\\n")));
            // Leading and trailing spaces and the line break are trimmed from the serial.
            Assert.Equal("CB1", CtrlBoardSN.jsonToObj(Std(0, " CB1 \\n")));
            Assert.Equal("1,2", HashChart.jsonToObj(Std(0, "1,2 ")));

            // This parser still fills its data fields when code is nonzero, unlike the Std-based
            // parsers.
            var aging = getMinerAging.jsonToObj("{\"code\":1,\"msg\":\"busy\",\"data\":{\"boardSn\":\"B\",\"machineSn\":\"M\",\"time\":1700000000,\"token\":\"t\"}}");
            Assert.Equal(1700000000L, aging.time);
            Assert.Equal("M", aging.machineSn);
            Assert.Equal("98%", getMinerAgingInfo.jsonToObj("{\"code\":0,\"msg\":\"\",\"data\":{\"hashActual\":\"98%\"}}").hashActual);

            var miners = MinerDetail.jsonToObj("{\"code\":0,\"dataType\":\"d\",\"data\":[{\"count\":1,\"boards\":[{\"dev_id\":3,\"instant_hash_rate\":12.5}]}]}");
            Assert.Equal(3, miners[0].boards[0].dev_id);
            Assert.Equal(12.5, miners[0].boards[0].instant_hash_rate);

            var view = AOverView.jsonToObj("{\"success\":true,\"timestamp\":1700000000,\"cxt\":\"c\",\"managerInfo\":{\"usageMem\":5,\"upTime\":\"3 days\",\"model\":\"LV06\"}}");
            // The reply key is cxt, so only cxt is filled and ctx stays null.
            Assert.Null(view.ctx);
            Assert.Equal("c", view.cxt);
            Assert.Equal("3 days", view.managerInfo.upTime);

            var sts = ARunStatus.jsonToObj("{\"chipCount\":77,\"hsRate\":480.5,\"upTime\":3600,\"temperature1\":51.5,\"minerType\":\"LV06\"}");
            Assert.Equal(77, sts.chipCount);
            Assert.Equal(3600UL, sts.upTime);
            Assert.Equal(51.5, Convert.ToDouble(sts.temperature1));

            var ret = ACmdRet.jsonToObj("{\"code\":3,\"data\":\"[1]\"}");
            Assert.Equal(3, ret.code);
            Assert.Equal("[1]", ret.data);
            // A round trip through ObjToJson keeps the code.
            Assert.Equal(3, ACmdRet.jsonToObj(ACmdRet.ObjToJson(ret)).code);
        }

        [Fact]
        public void FailedRepliesFollowEachParsersRule()
        {
            // Invalid JSON gives code -1; the other parsers raise the mapper's exception.
            Assert.Equal(-1, ACmdRet.jsonToObj("<html>").code);
            Assert.Throws<LitJson.JsonException>(() => AOverView.jsonToObj("{\"success\":"));
            Assert.Throws<LitJson.JsonException>(() => ARunStatus.jsonToObj("{\"chipCount\":\"many\"}"));
            // A reply holding only temp makes Summary throw NullReferenceException, not the
            // mapper's exception.
            Assert.Throws<NullReferenceException>(() => Summary.jsonToObj("{\"temp\":50}"));

            // A nonzero code: no dictionary, empty text.
            Assert.Null(HashBoardSN.jsonToObj(Std(2, "SN:0:AAA")));
            Assert.Equal("", CtrlBoardSN.jsonToObj(Std(2, "CB1")));
            Assert.Equal("", HashChart.jsonToObj(Std(2, "1,2")));

            // minerModel wins; without "lucky" nothing is filled.
            Assert.Equal("X9", EthApi.Version.jsonToObj("{\"minerModel\":\"X9\",\"initMiner\":\"lucky\"}").type);
            // initMiner is missing here, so ver_sw stays null even though version is given.
            Assert.Null(EthApi.Version.jsonToObj("{\"ASICModel\":\"BM1397\",\"version\":\"1\"}").ver_sw);

            // A value holding '=' drops its line in NetworkInfo only.
            string eq = "{\"code\":0,\"msg\":\"\",\"data\":{\"network\":\"NETWORKTYPE=a=b\"}}";
            Assert.Null(NetworkInfo.jsonToObj(eq).type);
            // Network keeps only the text between the first and second '=', so here it gives a.
            Assert.Equal("a", Network.jsonToObj(eq).type);

            // A nonzero code gives null, not an empty list.
            Assert.Null(MinerDetail.jsonToObj("{\"code\":1}"));
        }
    }
}
