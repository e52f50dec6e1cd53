using System;
using System.IO;
using PriviNor.Shared;
using Xunit;

namespace Tests.Service
{
    /// <summary>
    /// The report ZENLERA.InstrumentControl.Service writes on a DR detector error: network_diags_&lt;time&gt;.Service.log in the
    /// logs folder, under Mono too.
    /// </summary>
    public class NetworkDiagnosticsReportTests
    {
        [Fact]
        public void DrDetectorErrorReportIsWritten()
        {
            string reportFile = Path.Combine(Path.GetTempPath(), $"network_diags_{DateTime.Now:yyyy-MM-dd_HH_mm_ss}.Service.log");
            try
            {
                NetworkDiagnosticsReport.GetAllStackTraces(reportFile);

                string report = File.ReadAllText(reportFile);
                Assert.Contains("Calling thread stack:", report);
                Assert.Contains("Network interfaces:", report);
                Assert.Contains("TCP listeners:", report);
            }
            finally
            {
                File.Delete(reportFile);
            }
        }
    }
}
