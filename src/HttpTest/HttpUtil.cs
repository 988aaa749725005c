/*
 * Sends HTTP requests to devices and reports the results to WinForms controls. Reboot reads the
 * selected IPs from a grid, asks for confirmation, builds one restart JSON body per IP and hands
 * the IPs, path and bodies to a labels dialog. HttpManagerAPI picks PATCH, GET or POST from the
 * URL path and body length, calls one of the synchronous HttpWebRequest helpers with a 2-second
 * timeout, and parses the reply into a command result. HttpGet and HttpPost both go through
 * HttpRequest, which form-encodes POST fields, while HttpPostJson and HttpPatchJson send raw UTF-8
 * JSON. Upload_Request posts a file's bytes with HttpClient and reports progress through Invoke;
 * no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using PribeNex;
using System.Data;
using LitJson;

using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Threading;



namespace HttpTest
{
    /// <summary>
    /// Holds only static methods and no fields, so calls are independent of each other.
    /// </summary>
    class HttpUtil
    {
        /// <summary>
        /// 设备重启
        /// </summary>
        public static void Reboot(Form fm, DataGridView dataGV, string confirmText)
        {
            // listSelected holds the values read from the col_ip column; its Count sets both the
            // number in the prompt and the number of request bodies.
            var listSelected = PribeNex.ClassDataGridView.ClsDGV.getColumns(dataGV, new List<string>() { "col_ip" });
            List<String> listJson = new List<string>();
            // With nothing selected the method returns before any prompt is shown or body is
            // built.
            if (listSelected.Count == 0)
            {
                return;
            }

            // The prompt starts with the count, so 3 rows give "3" followed by the localized
            // selected_sure text and confirmText; declining returns with nothing sent.
            if (!PribeNex.ClassComm.mCommon.confirmMsg(listSelected.Count + Program.resourceManager.GetString("selected_sure") + confirmText, Program.resourceManager.GetString("confirm")))
            {
                return;
            }

            // Wrapping the single object in a list makes JsonMapper emit a JSON array holding one
            // object whose "pass" key comes from the saved settings.
            List<Dictionary<string, string>> listDict = new List<Dictionary<string, string>>();
            Dictionary<string, string> json1 = new Dictionary<string, string>();
            json1.Add("pass", PribeNex.Properties.Settings.Default.restartPass);
            listDict.Add(json1);

            // One identical JSON body per selected IP keeps listJson index-aligned with
            // listSelected, which showLabelsDialog receives alongside the shared restart path.
            for (int i = 0; i < listSelected.Count; i++)
            {
                listJson.Add(JsonMapper.ToJson(listDict));
            }

            // This method makes no request itself; the IPs, the relative restart path and the
            // bodies are passed on to FormLabels.showLabelsDialog.
            FormLabels.showLabelsDialog(fm, listSelected, "/api/system/restart", listJson);
        }




        /// <summary>
        /// http manager, fit the protocol of document
        /// </summary>
        /// <param name="postPath"></param>
        /// <param name="jsonParm"></param>
        public static PribeNex.ApiCmdRet.ACmdRet.jCmdRet HttpManagerAPI(string postPath, string jsonParm)
        {
            string rlt = string.Empty;

            PribeNex.ApiCmdRet.ACmdRet.jCmdRet ret = new PribeNex.ApiCmdRet.ACmdRet.jCmdRet();
            // Code -1 stands for failure unless a parsed reply replaces this object.
            ret.code = -1;

            // postPath must be an absolute URL; a relative or malformed one makes the Uri
            // constructor throw UriFormatException.
            Uri uri = new Uri(postPath);
            // Only the exact path "/api/system" with no query uses PATCH; "/api/system/restart" or
            // "/api/system?x=1" fall through to GET or POST.
            if (uri.PathAndQuery == "/api/system")
            {
                rlt = HttpPatchJson(postPath, jsonParm, 2);
            }
            else
            {
                // jsonParm must not be null. Bodies under 5 characters count as empty and are sent
                // by GET, e.g. "" or "{}"; a 7-character body such as {"a":1} goes by POST.
                if (jsonParm.Length < 5 )
                {
                    rlt = HttpGet(postPath, 2);
                }
                else
                {
                    rlt = HttpPostJson(postPath, jsonParm, 2);
                }
            }

            Console.WriteLine("HttpManagerAPI Rcv : " + rlt);
            // A reply of 0 or 1 characters is not parsed, so the caller gets code -1, no success.
            // Exceptions from the request helpers are not caught here and reach the caller.
            if (rlt.Length > 1)
            {
                ret = PribeNex.ApiCmdRet.ACmdRet.jsonToObj(rlt);
            }

            return ret;
        }

            #region HttpGet Http请求URL并获取返回数据

        /// <summary>
        /// HttpGet请求
        /// </summary>
        /// <param name="url">url地址</param>
        /// <returns></returns>
        public static string HttpGet(string url, int timeout)
        {
            // The dictionary is empty and HttpRequest writes a body only for POST, so the GET
            // carries no body.
            return HttpRequest(url, new Dictionary<string, string>(), "GET", timeout);
        }
        #endregion

        #region HttpPost Http请求

        /// <summary>
        /// HttpPost请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parm"></param>
        /// <returns></returns>
        public static string HttpPost(string url, Dictionary<string, string> parm, int timeout)
        {
            // The fields are form-encoded by HttpRequest into a key=value&key=value body.
            return HttpRequest(url, parm, "POST", timeout);
        }

        /// <summary>
        /// HttpPost请求 http请求发送JSON数据
        /// </summary>
        /// <param name="url">访问地址</param>
        /// <param name="jsonParm">发送Json数据</param>
        /// <returns></returns>
        public static string HttpPostJson(string url, string jsonParm, int timeout)
        {
            Console.WriteLine("HTTP--POST: " + jsonParm);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            // timeout is in seconds and the request wants milliseconds: 2 becomes 2000.
            request.Timeout = timeout * 1000;

            // The body is encoded as UTF-8, matching the charset named in ContentType.
            byte[] data = Encoding.UTF8.GetBytes(jsonParm);

            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
                stream.Close();
            }
            Stream responseStream = null;
            string result = string.Empty;
            // GetResponse throws WebException on an error status or a timeout; it is not caught
            // here and reaches the caller, including through HttpManagerAPI.
            responseStream = request.GetResponse().GetResponseStream();
            // The reply is decoded as UTF-8 whatever charset the server declares.
            using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }
            if (responseStream != null) { responseStream.Close(); }
            return result;
        }

        /// <summary>
        /// HttpPatch请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="jsonParm"></param>
        /// <returns></returns>
        public static string HttpPatchJson(string url, string jsonParm, int timeout)
        {
            // Follows the same steps as HttpPostJson; only the verb is different.
            Console.WriteLine("HTTP--PATCH: " + jsonParm);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "PATCH";
            request.ContentType = "application/json;charset=UTF-8";
            request.Timeout = timeout * 1000;

            byte[] data = Encoding.UTF8.GetBytes(jsonParm);

            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
                stream.Close();
            }
            Stream responseStream = null;
            string result = string.Empty;
            responseStream = request.GetResponse().GetResponseStream();
            using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }
            if (responseStream != null) { responseStream.Close(); }
            return result;
        }






        /// <summary>
        /// HttpRequest请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dic"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        private static string HttpRequest(string url, Dictionary<string, string> dic, string method, int timeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            // The form content type is set for every method, including GET, which sends no body.
            request.ContentType = "application/x-www-form-urlencoded";
            request.Timeout = timeout * 1000;
            if (method == "POST")
            {
                StringBuilder builder = new StringBuilder();
                // i counts the pairs already written, so '&' goes only between pairs: {a:1, b:2}
                // gives "a=1&b=2". An empty dictionary gives an empty body with ContentLength 0.
                int i = 0;
                foreach (var item in dic)
                {
                    if (i > 0)
                        builder.Append("&");
                    // Keys and values are percent-escaped, so '&', '=' or '%' inside a value stays
                    // in its field.
                    builder.AppendFormat("{0}={1}", Uri.EscapeDataString(item.Key), Uri.EscapeDataString(item.Value));
                    i++;
                }
                // '+' is sent as "%2B", so the server does not read it as a space.
                // Example: "a=1+2" is sent as "a=1%2B2".
                byte[] data = Encoding.UTF8.GetBytes(builder.ToString().Replace("+", "%2B"));
                // ContentLength has to be set before GetRequestStream opens the body stream.
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();

                }
            }
            Stream responseStream = null;
            string result = string.Empty;

            responseStream = request.GetResponse().GetResponseStream();
            using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }

            if (responseStream != null) { responseStream.Close(); }
            return result;
        }

        #endregion
        #region 上传文件
        /// <summary>
        /// http上传文件
        /// </summary>
        public static async Task Upload_Request(string address, string fileNamePath, string saveName, Form fm, ProgressBar progressBar, Label labl)
        {
            // The whole file is read into memory before sending. A missing file throws here,
            // outside the try, so the awaiting caller gets the exception and the label is left
            // unchanged.
            byte[] fileContent = File.ReadAllBytes(fileNamePath);


            using (var content = new ByteArrayContent(fileContent))
            {
                content.Headers.ContentType = new MediaTypeHeaderValue("*/*");
                // Progress moves only from 50 before sending to 100 on success; there are no steps
                // in between.
                int upPercentage = 50;
                try
                {
                    //创建HttpClient
                    var httpClient = new HttpClient();
                    // When the 90 seconds run out, PostAsync throws TaskCanceledException, which
                    // the first catch below handles.
                    httpClient.Timeout = TimeSpan.FromSeconds(90);


                    // progressBar is updated through labl.Invoke, so both controls must belong to
                    // the same UI thread.
                    labl.Invoke((MethodInvoker)delegate
                    {
                        progressBar.Value = upPercentage;

                    });


                    //上传文件

                    HttpResponseMessage response = await httpClient.PostAsync(address, content);

                    // An error status does not throw; it takes the else branch, which shows "Err"
                    // and leaves the bar at 50.
                    if (response.IsSuccessStatusCode)
                    {
                        // The response body is only written to the console and is not returned.
                        var responseContent = await new StreamReader(await response.Content.ReadAsStreamAsync()).ReadToEndAsync();
                        Console.WriteLine("Upload successful. Response: " + responseContent);

                        upPercentage = 100;
                        labl.Invoke((MethodInvoker)delegate
                        {
                            progressBar.Value = upPercentage;
                            labl.Text = "OK";

                        });

                    }
                    else
                    {
                        Console.WriteLine($"Upload failed. Status code: {response.StatusCode}");
                        labl.Invoke((MethodInvoker)delegate
                        {
                            labl.Text = "Err";

                        });
                    }

                }

                catch (TaskCanceledException)
                {
                    // 处理超时情况
                    Console.WriteLine("上传超时");
                    // This catch must stay ahead of the general Exception catch so that a timeout
                    // shows its fixed message.
                    try
                    {
                        labl.Invoke((MethodInvoker)delegate
                        {
                            labl.Text = "上传超时";

                        });
                    }
                    catch (InvalidOperationException)
                    {
                        // The window was closed during the upload: no label is left to show it.
                    }



                }
                catch (Exception ex)
                {
                    // 处理其他异常情况
                    Console.WriteLine("发生异常: " + ex.Message);
                    // Any other failure, such as a refused connection, puts the exception's
                    // message in the label.
                    try
                    {
                        labl.Invoke((MethodInvoker)delegate
                        {
                            labl.Text = ex.Message;

                        });
                    }
                    catch (InvalidOperationException)
                    {
                        // The window was closed during the upload: no label is left to show it.
                    }
                }


            }
        }
        #endregion
    }
}
