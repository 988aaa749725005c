using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace PribeNex.Tests
{
    public class CmdTests
    {
        [Fact]
        public void RunReturnsTheCommandsOutput()
        {
            // Where there is no cmd.exe, the stand-in in stubs/ takes its place.
            Environment.SetEnvironmentVariable("PATH", Devices.Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Assert.Contains("hello from cmd", tools.cmd.run("echo hello from cmd"));

            // Much text on standard error does not stall the command.
            var run = Task.Run(() => tools.cmd.run("seq 100000 >&2; echo done"));
            Assert.True(run.Wait(20000));
            Assert.Contains("done", run.Result);
        }
    }
}
