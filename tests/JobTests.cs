using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace X_Araber.Tests
{
    /// <summary>
    /// Each job as the README starts it: the stand-in phone with commands on its standard input.
    /// </summary>
    public class JobTests : IDisposable
    {
        readonly string properties = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

        public void Dispose() => File.Delete(properties);

        /// <summary>
        /// The screen after the start, then after each command.
        /// </summary>
        string[] Run(params string[] commands)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Phone.Program).Assembly.Location)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardInputEncoding = new UTF8Encoding(false),
                StandardOutputEncoding = Encoding.UTF8,
            };
            start.Environment["X_ARABER_PROPERTIES"] = properties;
            using (Process phone = Process.Start(start))
            {
                phone.StandardInput.Write(string.Join("\n", commands.Append("quit")) + "\n");
                phone.StandardInput.Close();
                string output = phone.StandardOutput.ReadToEnd();
                string errors = phone.StandardError.ReadToEnd();
                phone.WaitForExit();
                Assert.True(phone.ExitCode == 0 && errors == "", errors);
                string[] screens = output.Split("> ");
                Assert.Equal(commands.Length + 1, screens.Length);
                return screens;
            }
        }

        [Fact]
        public void Start_ShowsTheEnglishMainPageAndTheHintOnlyOnTheFirstStart()
        {
            string first = Run()[0];
            Assert.Contains("alert: Hint: Choose the timeline", first);
            Assert.Contains("== Arab History\n  [1] toolbar: Timeline\n  [2] toolbar: Religion\n  [3] toolbar: Search", first);
            Assert.Contains("label: Welcome", first);

            string second = Run()[0];
            Assert.DoesNotContain("alert:", second);
            Assert.Contains("label: Welcome", second);
        }
    }
}
