using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using HDDLED.Properties;
using Xunit;

namespace HDDLED.Tests
{
    public class UpdateTests
    {
        [Theory]
        [InlineData("99.0.0.0", true)]
        [InlineData("0.1.0.0", false)]
        public void OpensTheDownloadPageOnlyForANewerVersion(string version, bool opens)
        {
            // An xdg-open of the test's own, first on PATH, records what it is asked to open.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string opened = Path.Combine(dir, "opened");
            File.WriteAllText(Path.Combine(dir, "xdg-open"), $"#!/bin/sh\necho \"$1\" > {opened}\n");
            File.WriteAllText(Path.Combine(dir, "feed.xml"), $"<item><version>{version}</version><url>http://127.0.0.1/HDDLed.zip</url></item>");
            Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            Settings.Default["updateFeed"] = Path.Combine(dir, "feed.xml");

            new Update().UpdateCheck();

            for (int i = 0; i < 20 && !File.Exists(opened); i++)
                Thread.Sleep(100);
            Assert.Equal(opens ? "http://127.0.0.1/HDDLed.zip\n" : null, File.Exists(opened) ? File.ReadAllText(opened) : null);
        }
    }
}
