using System;
using System.IO;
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
        }
    }
}
