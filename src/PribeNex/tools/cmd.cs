/*
 * Runs a command line in a hidden cmd.exe process and returns everything written to its standard
 * output. init builds the shared process settings with all three streams redirected. run passes
 * the command to runThroughInput, which types it into cmd's input followed by "&exit" so the shell
 * ends once the command finishes. tryRunThroughInput repeats those steps inline but catches any
 * exception and returns null.
 */
using System;
using System.Diagnostics;
namespace PribeNex.tools
{
    class cmd
    {
        public static String run(String command)
        {
            return runThroughInput(command);
        }

        private static Process init()
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.CreateNoWindow = true;
            // UseShellExecute must be false for the stream redirection below to be allowed.
            p.StartInfo.UseShellExecute = false;          
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            return p;
        }

        private static String runWithArguments(string command)
        {
            var process = init();
            process.Start();
            process.BeginErrorReadLine();
            process.StartInfo.Arguments = "/c " + command;
            //cmd控制台输出结果
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            process.Close();
            Console.WriteLine("cmd runWithArguments : " + output);
            return output;

        }

        private static String runThroughInput(string command)
        {
            var process = init();
            process.Start();
            // Reading stderr asynchronously keeps its pipe drained so cmd cannot stall on it. No
            // ErrorDataReceived handler is attached, so error text is not part of the result.
            process.BeginErrorReadLine();
            // Without "&exit", cmd would keep waiting for more input and ReadToEnd below would
            // never return.
            process.StandardInput.WriteLine(command + "&exit");
            process.StandardInput.AutoFlush = true;
            //cmd控制台输出结果
            var output = process.StandardOutput.ReadToEnd();
            // WaitForExit comes after the full read, because waiting first could leave cmd blocked
            // on a full stdout pipe while this method waits for it to exit.
            process.WaitForExit();
            process.Close();
            Console.WriteLine("cmd runThroughInput : " + output);
            return output;
        }


        /// <summary>
        /// Same as runThroughInput, but returns null on any exception instead of throwing.
        /// </summary>
        private static string tryRunThroughInput(string command)
        {
            try
            {
                //创建进程
                Process p = new Process();

                //启动进程前的参数配置
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;

                //重定向，需要确保 UseShellExecute = false
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                //开始
                p.Start();
                p.BeginErrorReadLine();

                //向cmd窗口发送输入信息
                p.StandardInput.WriteLine(command + "&exit");

                p.StandardInput.AutoFlush = true;

                //获取命令行窗口的输出内容
                string cmdout = p.StandardOutput.ReadToEnd();

                p.WaitForExit();

                p.Close();

                //输出命令返回结果
                System.Console.WriteLine("cmd tryRunThroughInput : " + cmdout);
                return cmdout;

            }
            catch (Exception exception)
            {
                System.Console.WriteLine("Exception Occurred :{0},{1}", exception.Message, exception.StackTrace.ToString());
                return null;
            }
        }

    }
}
