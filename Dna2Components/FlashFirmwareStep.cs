/*
 * Checks that a firmware image file exists, patches it with a board serial number read from an
 * input source, and flashes the patched output to a SAM3U device via J-Link. Both library calls
 * run on the thread pool and are awaited in turn, so flashing starts only after patching returns.
 */
using System.Threading.Tasks;
using Dna2CSharp;
using DotNet.Utils;
using StepInterfaces;
using System.IO;

namespace Dna2Components
{
    public class FlashFirmwareStep : IStep
    {
        public const string StepDescription = "Flashes firmware with serial number";
        private IInputSource<string> _boardSerialNumber;

        private readonly string _firmwareImagePath;
        private bool _simulation;

        public FlashFirmwareStep(IInputSource<string> boardSerialNumber, 
                                 string firmwareImagePath, 
                                 ushort BuildNumber,
                                 bool simulation)
        {
            _boardSerialNumber = boardSerialNumber;
            _firmwareImagePath = firmwareImagePath;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (_simulation)
                return;

            // The path is normally the temp copy made when the sequence was loaded. A missing
            // file, or an empty path, raises FileNotFoundException.
            if (!File.Exists(_firmwareImagePath))
                throw new FileNotFoundException("FirmwareImage file not found.");

            //Patches firmware with serial number
            string fileNameAndPathOut =
                await Task.Run(() => Dna2DLib.Flashing.PatchImageWithSerialNumber(_firmwareImagePath, _boardSerialNumber.Get()));

            await Task.Run(
                () =>
                    Dna2DLib.Flashing.FlashFirmware(fileNameAndPathOut,
                        Dna2DLib.Flashing.JLinkDeviceTypes.Sam3U));
        }
    }
}
