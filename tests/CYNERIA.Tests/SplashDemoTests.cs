using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CYNERIA.Tests
{
    public class SplashDemoTests
    {
        [Fact]
        public void SplashShowsAndEndsByItself()
        {
            // Started as loadStart starts it: the file beside the plug-in, its folder as working directory.
            string splash = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SplashDemo.exe");
            using (Process process = Process.Start(new ProcessStartInfo(splash) { WorkingDirectory = Path.GetDirectoryName(splash) }))
            {
                Assert.True(process.WaitForExit(60000), "the splash did not close by itself");
                Assert.Equal(0, process.ExitCode);
            }
        }
    }
}
