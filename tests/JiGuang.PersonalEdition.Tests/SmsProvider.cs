using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace JiGuang.PersonalEdition.Tests
{
    /// <summary>Starts the SMS stand-in of stubs/ExtraService on loopback and points the program's web-service setting at it.</summary>
    public sealed class SmsProvider : IDisposable
    {
        private const int Port = 8734;
        private readonly Process process;
        /// <summary>
        /// A fresh GUID per instance keeps the keys and sent files of different runs apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "sms-" + Guid.NewGuid().ToString("N"));

        public SmsProvider()
        {
            Directory.CreateDirectory(folder);
            // The settings class is reached by reflection through the assembly that holds
            // FormMain. Its value is changed only in memory for this process.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("JiGuang.PersonalEdition.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["JiGuang_PersonalEdition_cn_lanrator_webservice_ExtraService"] = string.Format("http://127.0.0.1:{0}/ExtraService.asmx", Port);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExtraService.exe");
            process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, Port, folder)) { UseShellExecute = false, RedirectStandardOutput = true });
            // Tries to connect up to 100 times, 100 ms apart, which is about 10 seconds. The first
            // successful connection closes at once and returns.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the SMS stand-in did not start");
        }

        /// <summary>Lists the key with balance 0, as the provider issues a key.</summary>
        public void IssueKey(string key)
        {
            // One key per line. Calling again for the same key appends another line.
            File.AppendAllText(Path.Combine(folder, "keys.txt"), key + "\n");
        }

        /// <summary>The test's own call that sets a balance.</summary>
        public void SetBalance(string key, int balance)
        {
            using (WebClient client = new WebClient())
                client.UploadString(string.Format("http://127.0.0.1:{0}/balance", Port), "key=" + key + "&balance=" + balance);
        }

        /// <summary>The messages the stand-in accepted: time, key, member, mobile, text.</summary>
        public string[][] Sent()
        {
            string file = Path.Combine(folder, "sent.txt");
            // Each line is split on tabs into its fields, in the order given above. Before any
            // message is accepted the file is absent, and an empty array is returned.
            return File.Exists(file) ? Array.ConvertAll(File.ReadAllLines(file), l => l.Split('\t')) : new string[0][];
        }

        public void Dispose()
        {
            process.Kill();
            // Waiting for exit makes sure the process is gone before the fixture is released.
            process.WaitForExit();
        }
    }
}
