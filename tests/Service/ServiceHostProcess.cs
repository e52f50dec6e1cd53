using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ZENLERA.InstrumentControl.Service;

namespace Tests.Service
{
    /// <summary>
    /// Starts the host exe (ZENLERAInstrumentControlServiceHost) as its README says, "mono ZENLERAInstrumentControlServiceHost.exe [-s]",
    /// from a copy of its output folder in a temp folder, whose simulator configuration is made quick,
    /// and stops it (by its process id) when disposed.
    /// </summary>
    public class ServiceHostProcess : IDisposable
    {
        public const string Address = "net.tcp://127.0.0.1:8733/ZENLERA/InstrumentControl/Service";

        private readonly Process m_Process;
        private readonly ManualResetEventSlim m_Ready = new ManualResetEventSlim(false);
        private readonly System.Text.StringBuilder m_Output = new System.Text.StringBuilder();

        public string WorkFolder { get; private set; }

        public ServiceHostProcess(string arguments)
        {
            string binFolder = AppDomain.CurrentDomain.BaseDirectory;
            WorkFolder = Path.Combine(Path.GetTempPath(), "svc-" + Path.GetRandomFileName());
            try
            {
                m_Process = Start(binFolder, arguments);
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        private Process Start(string binFolder, string arguments)
        {
            // The service port and the simulator's fixed raw-data port 2000 may still be held by
            // another program's test: wait for them.
            foreach (int port in new[] { 8733, 2000 })
            {
                WaitUntilFree(port);
            }
            CopyFolder(binFolder, WorkFolder);
            string configPath = Path.Combine(WorkFolder, "ZENLERASimulator", "ZENLERASimulatedInstrumentControlConfig.json");
            JObject config = JObject.Parse(File.ReadAllText(configPath));
            // Scan and load waits are in seconds, the other times in ms.
            config["PlateScanWaitTime"] = 1;
            config["PlateLoadWaitTime"] = 1;
            foreach (string key in new[] { "DGProcessingTime", "TCProcessingTime", "RFIDProcessingTime",
                                           "PlateLoadingTime", "PlateUnloadingTime", "PlateOutboxTime", "WaitTimePerWell",
                                           "InboxDoorOpening", "InboxDoorClosing", "OutboxDoorOpening", "OutboxDoorClosing" })
            {
                config[key] = 200;
            }
            File.WriteAllText(configPath, config.ToString());

            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(WorkFolder, "ZENLERAInstrumentControlServiceHost.exe") + "\" " + arguments)
            {
                WorkingDirectory = WorkFolder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            Process process = new Process { StartInfo = startInfo };
            process.OutputDataReceived += OnOutput;
            process.ErrorDataReceived += OnOutput;
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (!m_Ready.Wait(TimeSpan.FromSeconds(60)))
            {
                process.Kill();
                throw new TimeoutException("The host did not report ready:\n" + Output);
            }
            return process;
        }

        public string Output
        {
            get { lock (m_Output) { return m_Output.ToString(); } }
        }

        public bool HasExited
        {
            get { return m_Process.HasExited; }
        }

        private void OnOutput(object sender, DataReceivedEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }
            lock (m_Output)
            {
                m_Output.AppendLine(e.Data);
            }
            if (e.Data.Contains("The service is ready."))
            {
                m_Ready.Set();
            }
        }

        /// <summary>A duplex client on ZENLERA.InstrumentControl.Service's contract, subscribed to the callbacks.</summary>
        public IInstrumentControlService Connect(CallbackRecorder callbacks)
        {
            IInstrumentControlService client = Open(callbacks);
            client.SubscribeToCallbacks();
            return client;
        }

        /// <summary>
        /// A duplex client on the contract, its session opened. Mono's net.tcp listener can hand a new connection to
        /// an accept it has given up on: the socket is taken but never read, and the open waits for ever. An open
        /// that is not done in 20 s is aborted and made again on a new connection.
        /// </summary>
        public static IInstrumentControlService Open(CallbackRecorder callbacks)
        {
            for (int attempt = 1; ; attempt++)
            {
                IInstrumentControlService client = new DuplexChannelFactory<IInstrumentControlService>(
                    new InstanceContext(callbacks), new NetTcpBinding(SecurityMode.None), Address).CreateChannel();
                Task open = Task.Run(() => ((IClientChannel)client).Open());
                if (open.Wait(TimeSpan.FromSeconds(20)))
                {
                    return client;
                }
                ((IClientChannel)client).Abort();
                if (attempt == 3)
                {
                    throw new TimeoutException("The service did not answer the opening of a session.");
                }
            }
        }

        /// <summary>
        /// Mono's duplex channel hangs in Close, so clients are aborted; the service is first given
        /// time to close its callback channel, since an abort during that close leaves Mono's client
        /// side unable to open the next session.
        /// </summary>
        public static void Disconnect(IInstrumentControlService client)
        {
            client.UnsubscribeFromCallbacks();
            Thread.Sleep(2000);
            ((IClientChannel)client).Abort();
        }

        public void Dispose()
        {
            try
            {
                if (m_Process != null && !m_Process.HasExited)
                {
                    m_Process.Kill();
                    m_Process.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            try
            {
                Directory.Delete(WorkFolder, true);
            }
            catch (IOException)
            {
            }
        }

        private static void WaitUntilFree(int port)
        {
            for (int i = 0; i < 120; i++)
            {
                System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, port);
                try
                {
                    probe.Start();
                    probe.Stop();
                    return;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    Thread.Sleep(500);
                }
            }
        }

        private static void CopyFolder(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyFolder(folder, Path.Combine(target, Path.GetFileName(folder)));
            }
        }
    }
}
