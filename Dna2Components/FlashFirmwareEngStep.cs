/*
 * Patches a firmware image with a board serial number and flashes the result to a SAM3U device
 * through J-Link. Both library calls run on the thread pool. The path is used exactly as
 * configured, so File.Exists resolves a relative path against the current directory.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Dna2CSharp;
using DotNet.Utils;
using StepInterfaces;
using Utils = Dna2DLib.Utils;


namespace Dna2Components
{
    public class FlashFirmwareEngStep : IStep
    {
        public const string StepDescription = "Flashes firmware from relative dir";
        private IInputSource<string> _boardSerialNumber;

        private readonly string _fileName;
        private bool _simulation;

        public FlashFirmwareEngStep(IInputSource<string> boardSerialNumber, 
                                    string fileName, 
                                    bool simulation)
        {
            _fileName = fileName;
            _boardSerialNumber = boardSerialNumber;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (_simulation)
                return;
            if (!File.Exists(_fileName))
                throw new FileNotFoundException("FirmwareImage file not found.");

            //Patches formware with serial number
            string fileNameAndPathOut =
                await Task.Run(() => Dna2DLib.Flashing.PatchImageWithSerialNumber(_fileName, _boardSerialNumber.Get()));

            // The patched output path returned above is flashed, not the original file, and
            // flashing starts only after patching has finished.
            await Task.Run(
                () =>
                    Dna2DLib.Flashing.FlashFirmware(fileNameAndPathOut,
                        Dna2DLib.Flashing.JLinkDeviceTypes.Sam3U));
        }

        /// <summary>
        /// Both paths must be absolute, since new Uri throws UriFormatException otherwise. The
        /// result uses forward slashes and URI escaping, e.g. C:\a\b\fw.bin against C:\a\ gives
        /// b/fw.bin.
        /// </summary>
        public static string MakeRelative(string filePath, string referencePath)
        {
            var fileUri = new Uri(filePath);
            var referenceUri = new Uri(referencePath);
            return referenceUri.MakeRelativeUri(fileUri).ToString();
        }
    }
}
