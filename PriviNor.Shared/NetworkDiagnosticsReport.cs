using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;

namespace PriviNor.Shared
{
    /// <summary>
    /// Writes a diagnostics report for network upload failures: the calling thread's stack, the
    /// network interfaces and the TCP connections and listeners of the machine. The process threads
    /// are left out: Mono does not list them (Process.Threads is null there).
    /// </summary>
    public static class NetworkDiagnosticsReport
    {
        public static void GetAllStackTraces(string reportFilePath)
        {
            StringBuilder report = new StringBuilder();
            Process process = Process.GetCurrentProcess();
            report.AppendLine(string.Format("Network diagnostics of process {0} ({1}) at {2:yyyy-MM-dd HH:mm:ss}", process.ProcessName, process.Id, DateTime.Now));

            report.AppendLine("Calling thread stack:");
            report.AppendLine(new StackTrace(1, true).ToString());

            report.AppendLine("Network interfaces:");
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                report.AppendLine(string.Format("  {0} {1} {2}", networkInterface.Name, networkInterface.NetworkInterfaceType, networkInterface.OperationalStatus));
            }

            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            report.AppendLine("TCP connections:");
            foreach (TcpConnectionInformation connection in properties.GetActiveTcpConnections())
            {
                report.AppendLine(string.Format("  {0} -> {1} {2}", connection.LocalEndPoint, connection.RemoteEndPoint, connection.State));
            }
            report.AppendLine("TCP listeners:");
            foreach (var listener in properties.GetActiveTcpListeners())
            {
                report.AppendLine("  " + listener);
            }

            File.WriteAllText(reportFilePath, report.ToString());
        }
    }
}
