/*
 * Saves a FirmwareUpdateUI Configuration to the temporary XML file named by its
 * ConfigurationFileName, and checks that Configuration.Load of that file gives back the same
 * firmware path.
 */
using System.IO;
using FirmwareUpdateUI;
using Xunit;

namespace Tests.Firmware
{
    public class FirmwareUpdateUIConfigurationTests
    {
        [Fact]
        public void FirmwarePathIsSavedAndReloaded()
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                // The expected value is built with Path.Combine in the same way, so the check
                // holds with either path separator.
                var configuration = new Configuration { ConfigurationFileName = file, FirmwarePath = Path.Combine("fw", "node.hex") };
                configuration.Save();

                var reloaded = Configuration.Load(file);

                Assert.Equal(Path.Combine("fw", "node.hex"), reloaded.FirmwarePath);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
