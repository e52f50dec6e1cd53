/*
 * Describes the flash layout of one CPU model for the firmware loader, with every address and size
 * fixed in the constructor.
 */
namespace FirmwareUpgrade.CpuDefinitions
{
    public sealed class STM32F105RB : CpuDefinitionBase
    {
        public STM32F105RB()
        {
            this.BaseAddress = 0x08000000;
            this.EndAddress = 0x0801FFFF;
            this.FactoryConfigAddress = 0x08002000;
            // 1023 × 2 = 2046 bytes.
            this.ConfigSize = (1023 * 2);
            this.UserConfigArea = 0x08002800;
            this.WorkingArea = 0x08003000;
            this.DownloadArea = 0x08010800;
            // 54 × 1024 = 55296 bytes; BootLoaderVersion is not set here, so it keeps its default
            // of 0.
            this.MaxImageSize = 54 * 1024;
            this.ConfigOutputFile = "ST105config.hex";
        }

        /// <summary>
        /// Used to generate config when needed.
        /// Deprecated.
        /// </summary>
        public string ConfigOutputFile { get; private set; }
    }
}
