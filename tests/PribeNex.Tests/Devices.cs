/*
 * Starts a python3 stub device serving two loopback addresses, A and B, and reserves a third free
 * port, Dead, that is not passed to the stub. The constructor returns only after the stub has
 * written two lines of output. Log fetches a device's request log over HTTP, and Dispose kills the
 * stub process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using HttpTest;

namespace PribeNex.Tests
{
    /// <summary>
    /// Two stand-in devices (stubs/device) on loopback ports, and an address nothing answers.
    /// </summary>
    sealed class Devices : IDisposable
    {
        public readonly string A = "127.0.0.1:" + FreePort(), B = "127.0.0.1:" + FreePort(), Dead = "127.0.0.1:" + FreePort();
        readonly Process process;

        public Devices()
        {
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Stubs, "device", "device.py") + "\" " + A + " " + B)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the stub has written two lines, so no test sends a request before that
            // point.
            process.StandardOutput.ReadLine();
            process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// The project's stubs folder.
        /// </summary>
        public static string Stubs
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "stubs");
            }
        }

        static int FreePort()
        {
            // Port 0 makes the system pick a free loopback port, and the listener stops at once so
            // the stub can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// What the device received, a line a request.
        /// </summary>
        public string Log(string device)
        {
            // Takes the logs field of the JSON reply and returns it as one string.
            return LitJson.JsonMapper.ToObject(HttpUtil.HttpGet("http://" + device + "/api/cgminerLog", 2))["logs"].ToString();
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
