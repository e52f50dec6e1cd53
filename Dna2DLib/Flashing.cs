/*
 * Flashes firmware through a J-Link probe and produces hex images stamped with a serial number.
 * FlashFirmware drives one JLinkArm through open, project file, device selection, connect, reset,
 * download, second reset and start. The probe is closed in a finally block.
 * PatchImageWithSerialNumber writes the serial at a fixed offset in a 16 KiB sector, stores a CRC
 * over that sector in its last four bytes, and saves a renamed copy.
 */
using JLink;
using System;
using System.IO;

namespace Dna2DLib
{
    public class Flashing
    {
        /// <summary>
        /// Member names are sent verbatim in the "Device=" command, so a new member must match the
        /// device name that command expects.
        /// </summary>
        public enum JLinkDeviceTypes
        {
            Unknown,
            STM32F415RG,
            Sam3U,
        }
        public static void FlashFirmware(string fileNameAndPath, JLinkDeviceTypes deviceType)
        {
            var jLinkArm = new JLinkArm();
            // The file is checked before the probe is opened, so a missing file throws without
            // touching the probe.
            if(!File.Exists(fileNameAndPath))
                throw new System.IO.FileNotFoundException("Firmware file not found: " + fileNameAndPath);
            

            string errMsg = jLinkArm.Open();
            try
            {

            // An empty errMsg from Open means success. This throw still runs the finally block,
            // which closes the probe.
            if(!string.IsNullOrEmpty(errMsg))
                throw new System.SystemException("Unable to connect to J-Link");

            // Load project file
            string OutString = null;
            // Any non-empty output counts as failure even with errCode 0. OutString is passed by
            // ref and is reused for the next command.
            int errCode = jLinkArm.ExecCommand("ProjectFile = Settings.jlink", ref OutString);
            if (errCode != 0 || !string.IsNullOrEmpty(OutString))
                throw new System.SystemException("Error occured loading J-Link project file:  " + OutString );

            // Set device
            errCode = jLinkArm.ExecCommand("Device=" + deviceType, ref OutString);
            // deviceType is concatenated by its enum name: STM32F415RG gives "Device=STM32F415RG".
            if (errCode != 0 || !string.IsNullOrEmpty(OutString))
                throw new System.SystemException("Error occured specifying the device:  " + OutString);

            jLinkArm.TIF_Select(1);

            // enter programming mode
            GlobalErrorCodes status = jLinkArm.Connect();
            System.Console.WriteLine("Connecting to the target...");
            if (status != GlobalErrorCodes.JLINK_ERR_NONE)
                throw new System.SystemException("JLINKARM_Connect failed: " + status);

            // Reset signals failure only by a negative return; zero and positive values pass.
            errCode = jLinkArm.Reset();
            if (errCode < 0)
                throw new System.SystemException("JLINKARM_Reset failed: " + errCode);


            // program flash
            jLinkArm.BeginDownload(0);
            GlobalErrorCodes flashStatus = jLinkArm.DownloadFile(fileNameAndPath, 0);
            // EndDownload is called before the status check; a failed download throws and the
            // probe is closed in the finally block.
            jLinkArm.EndDownload();
                          
            if (flashStatus != GlobalErrorCodes.JLINK_ERR_NONE)
                throw new System.SystemException("Error during download: " + flashStatus);
                
            // reset the target
            errCode = jLinkArm.Reset();
            if (errCode < 0)
                throw new System.SystemException("JLINKARM_Reset failed: " + errCode);

            // Starts the core running the newly flashed image after the second reset.
            jLinkArm.Go();
            
            }
            finally
            {
                jLinkArm.Close();
            }
        }


        public static string PatchImageWithSerialNumber(string fileNameAnd1Path, string serialNumber)
        {
            uint baseAddress = 0x0800_4000;
            // Worked example: 0x0800_4000 + 16383 − 4 = 0x0800_7FFB. CrcAddress is then
            // 0x0800_7FFC, so the CRC fills bytes 0x0800_7FFC–0x0800_7FFF and AddCrc covers
            // everything before them.
            uint endAddress = baseAddress + (1024*16-1) - sizeof(UInt32); // 16kB per sector // Last 4 bytes are CRC!
            // 256 + 4 + 4 + 12 = 276, so the serial number goes to 0x0800_4114, with 128 passed
            // alongside it to SetSerialNumber.
            uint configOffset = baseAddress + 256 + 4 + 4 + 12;

            uint CrcAddress = endAddress + 1;

            var smh = new SerialNumberHelper();
            smh.LoadImage(fileNameAnd1Path);
            smh.SetSerialNumber(serialNumber, configOffset, 128);
            smh.AddCrc(baseAddress, endAddress, CrcAddress);

            // Only the file name is kept, so the image is saved relative to the current working
            // directory, not beside the input. For example, fw.hex becomes fw.WithSerial.hex.
            var outputFileName = Path.GetFileName(fileNameAnd1Path).Replace(".hex", ".WithSerial.hex");
            smh.SaveImage(outputFileName);

            return (outputFileName);
        }
    }
}
