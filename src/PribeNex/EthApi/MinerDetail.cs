/*
 * Defines the shapes that LitJson fills from a JSON detail reply, so property names must match the
 * JSON keys. jsonToObj parses the text and returns only the list under "data", each entry carrying
 * a count and its per-board readings.
 */
using System;
using System.Collections.Generic;

namespace PribeNex.EthApi
{
    class MinerDetail
    {
        public class Board
        {
            public int conn_idx { get; set; }
            public int dev_id { get; set; }
            public int discard_cnt { get; set; }
            public int enable { get; set; }
            public int err_code { get; set; }
            public double instant_err_rate { get; set; }
            public double instant_hash_rate { get; set; }
            public double reset_threshold { get; set; }
            public int submit_cnt { get; set; }
            public int tcp_st { get; set; }
            public int watchdog_clk_cnt { get; set; }
        }


        public class DetailMiner
        {
            public int count { get; set; }
            public List<Board> boards { get; set; }
        }

        public class Data
        {
            public List<DetailMiner> miner { get; set; }
        }

        public class ApiEthDetail
        {
            public int code { get; set; }
            public List<DetailMiner> data { get; set; }
            public String dataType { get; set; }
        }

        public static List<DetailMiner> jsonToObj(String jString)
        {
            // Nothing here catches parse errors, so malformed JSON makes LitJson throw to the
            // caller.
            return LitJson.JsonMapper.ToObject<ApiEthDetail>(jString).data;
        }
    
    }
}
