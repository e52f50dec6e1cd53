/*
 * Supplies the flash layout of another CPU model in the same shape, with larger areas and its own
 * config output file name.
 */
namespace FirmwareUpgrade.CpuDefinitions
{
    public sealed class STM32F407 : CpuDefinitionBase
    {
        public STM32F407()
        {
            BaseAddress = 0x08000000;
            EndAddress = 0x080FF400;
            FactoryConfigAddress = 0x0800C000;
            ConfigSize = (1023 * 2);
            UserConfigArea = 0x08010000;
            WorkingArea = 0x08020000;
            DownloadArea = 0x08040000;
            // 125 × 1024 = 128000 bytes; BootLoaderVersion is left at 0.
            MaxImageSize = 125 * 1024;
            ConfigOutputFile = "ST407config.hex";
        }

        /// <summary>
        /// Used to generate config when needed.
        /// Deprecated.
        /// </summary>
        public string ConfigOutputFile { get; private set; }
    }
}
