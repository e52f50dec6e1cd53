using System;
using System.IO;
using NLog;
using NLog.Config;
using Xunit;

namespace Tests.Validator
{
    /// <summary>
    /// Runs the validator's entry point as `BootloaderVersionValidator.exe NodeId FileHashesDir LogDir ConfigDir`,
    /// with its shipped NLog.config and a config.json that describes the instrument to the Dna2 stand-in.
    /// </summary>
    public class BootloaderVersionValidatorTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly LoggingConfiguration _previous = LogManager.Configuration;

        public BootloaderVersionValidatorTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "cfg"));
            File.WriteAllText(Path.Combine(_dir, "cfg", "config.json"),
                "{ \"nodes\": [ { \"id\": \"AxisX\", \"ident\": { \"fwVersion\": \"2.3\", \"bootloaderVersion\": \"1.7\", \"serialNumber\": \"SN-70\" } } ] }");
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Suite.slnx")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            LogManager.Configuration = new XmlLoggingConfiguration(Path.Combine(root, "BootloaderVersionValidator", "NLog.config"));
        }

        public void Dispose()
        {
            LogManager.Configuration = _previous;
            Directory.Delete(_dir, true);
        }

        [Theory]
        [InlineData("70", "1.7", 0)]   // AxisX answers with the version of FileHashes.txt: PASS
        [InlineData("70", "1.8", -1)]  // another version: FAIL
        [InlineData("71", "1.7", -1)]  // AxisY is not on the bus: FAIL
        public void ExitCodeComparesTheNodesBootloaderVersionWithFileHashes(string nodeId, string fileVersion, int expected)
        {
            File.WriteAllText(Path.Combine(_dir, "FileHashes.txt"), "FirmwareVersion = 2.3\r\nBootloaderVersion=" + fileVersion + "\r\n");
            var args = new[] { nodeId, _dir, Path.Combine(_dir, "log"), Path.Combine(_dir, "cfg") };

            var exitCode = typeof(BootloaderVersionValidator.Program).Assembly.EntryPoint.Invoke(null, new object[] { args });

            Assert.Equal(expected, exitCode);
            Assert.Contains("BootloaderVersionValidator returned " + expected,
                File.ReadAllText(Directory.GetFiles(Path.Combine(_dir, "log"))[0]));
        }
    }
}
