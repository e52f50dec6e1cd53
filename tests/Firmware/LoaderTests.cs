/*
 * Runs the firmware Loader over a CAN connection against Dna2Sim nodes. Each test works in its own
 * temporary folder, made the current directory, where ImageMap.json and config.json are written by
 * relative name. One test generates an image and uploads it to AxisX while a progress dialog polls
 * the Loader, then checks the bytes the node received. The other checks when a bootloader upgrade
 * is needed. Dispose puts back the console and the current directory before it deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Stub;
using FirmwareUpgrade;
using FirmwareUpgrade.CpuDefinitions;
using FirmwareUpgrade.FirmwareLoader;
using JLink;
using Xunit;

namespace Tests.Firmware
{
    public class LoaderTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string _previousDirectory = Environment.CurrentDirectory;
        private readonly TextWriter _previousOut = Console.Out;

        public LoaderTests()
        {
            Directory.CreateDirectory(_dir);
            // The JSON files are written by relative name, so they land in this folder, which is
            // also the folder passed to the Loader.
            Environment.CurrentDirectory = _dir;
        }

        public void Dispose()
        {
            Console.SetOut(_previousOut);
            // Restored before the delete, so the folder is no longer the process's current
            // directory when it is removed.
            Environment.CurrentDirectory = _previousDirectory;
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// A node in its bootloader takes a generated 8-chunk image through the CAN link, as Dna2Components' firmware steps run
        /// the Loader with its progress dialog: the image comes whole in 254-byte chunks after the header, and the
        /// Loader reports 100 %.
        /// </summary>
        [Fact]
        public async Task UploadsAHexImageToANodeInItsBootloader()
        {
            var cpu = new STM32F415();
            // Eight chunks of 254 bytes, 2032 in all. (byte)(i * 7) wraps at 256, giving a pattern
            // in which a shifted or dropped byte breaks the final comparison.
            var image = Enumerable.Range(0, 8 * 254).Select(i => (byte)(i * 7)).ToArray();
            var hex = new IntelHex();
            for (uint i = 0; i < image.Length; i++)
                hex.InsertData(image[i], cpu.WorkingArea + i);
            hex.Save(Path.Combine(_dir, "AxisX.hex"));
            // ImageMap.json picks AxisX.hex for an AxisX node with material number MAT-4600, and
            // config.json gives the node's ident that number.
            File.WriteAllText("ImageMap.json", "{ \"AxisX\": { \"Hw_ID\": { \"MAT-4600\": \"AxisX.hex\" } } }");
            File.WriteAllText("config.json", "{ \"nodes\": [ { \"id\": \"AxisX\", \"values\": { \"GlobalSvc_GetStatus\": { \"Status\": 8192 } }," +
                " \"ident\": { \"fwVersion\": \"2.3\", \"bootloaderVersion\": \"1.7\", \"materialNumber\": \"MAT-4600\" } } ] }");
            var output = new StringWriter();
            // Synchronized because the Loader may write progress from the upload's worker thread
            // while the dialog thread is running.
            Console.SetOut(TextWriter.Synchronized(output));

            var loader = new Loader(cpu, new Connection { ConnectionType = InstrumentConnections.CanBus }, 0, 0x48474645, _dir);
            await loader.Initialize();
            var dialog = new FirmwareUpdateProgressDialog("AxisX");
            // A WinForms timer ticks on the dialog's thread, so SetPercentage runs there while the
            // upload runs on a pool thread.
            var progress = new System.Windows.Forms.Timer { Interval = 10 };
            progress.Tick += (s, e) => dialog.SetPercentage((int)loader.Percentage);
            int result = 0;
            // The test's own synchronization context is not the dialog's: the end of the upload is handed back to
            // the dialog's thread, where the dialog may be closed.
            dialog.Shown += (s, e) =>
            {
                progress.Start();
                // Started only once the dialog is shown, so BeginInvoke has a window handle to
                // post to.
                Task.Run(() => loader.FirmwareUpgrade(loader.DeviceInfo[0], _dir, CancellationToken.None, "2.4"))
                    .ContinueWith(upload => dialog.BeginInvoke((Action)(() =>
                    {
                        result = upload.Result;
                        progress.Stop();
                        dialog.SetStatus(loader.StatusMessage);
                        dialog.Close();
                    })));
            };
            // ShowDialog runs the message loop and returns only after the continuation closes the
            // dialog.
            dialog.ShowDialog();
            loader.Disconnect();

            Assert.Equal(1, result);
            Assert.True(loader.UploadComplete);
            Assert.Equal("Transfer Successful", dialog.Controls.OfType<TextBox>().Single().Text);
            Assert.Contains("Percent Done: 100.00", output.ToString());
            var sent = Dna2Sim.BulkData((int)NodeIds.AxisX, 0);
            // The first eight bytes hold the chunk count 8 and the length 0x07F0, that is 2032 = 8
            // × 254, both little-endian.
            Assert.Equal(new byte[] { 0, 0, 8, 0, 0xF0, 0x07, 0, 0 }, sent.Take(8));
            // After a 12-byte header, each chunk takes 256 bytes: 2 bytes before its 254 image
            // bytes. Joining the 8 data parts must give back the image exactly.
            Assert.Equal(image, Enumerable.Range(0, 8).SelectMany(c => sent.Skip(12 + c * 256 + 2).Take(254)));
        }

        [Fact]
        public async Task BootloaderUpgradeIsNeededOnlyBelowTheMinimumVersion()
        {
            File.WriteAllText("config.json", "{ \"nodes\": [ { \"id\": \"AxisX\", \"ident\": { \"fwVersion\": \"2.3\", \"bootloaderVersion\": \"1.10\" } } ] }");
            var loader = new Loader(new STM32F415(), new Connection { ConnectionType = InstrumentConnections.CanBus }, 0, 0x48474645, _dir);
            await loader.Initialize();
            try
            {
                // config.json gives bootloader version 1.10, which counts as above 1.9 and 1.1 but
                // below 2. The minor part is compared as a number (10 > 9), not as a decimal
                // fraction.
                Assert.False(await loader.RequiresUpgrade(NodeIds.AxisX, 1.9));
                Assert.False(await loader.RequiresUpgrade(NodeIds.AxisX, 1.1));
                Assert.True(await loader.RequiresUpgrade(NodeIds.AxisX, 2));
            }
            finally
            {
                loader.Disconnect();
            }
        }
    }
}
