/*
 * Sets the flash layout of a third CPU model, which has no config output file and records
 * bootloader version 1.
 */
namespace FirmwareUpgrade.CpuDefinitions
{
    public sealed class STM32F415 : CpuDefinitionBase
    {
        public STM32F415()
        {
            BaseAddress = 0x08000000;
            EndAddress = 0x080FFFFF;
            FactoryConfigAddress = 0x08004000;
            // 1024 × 16 = 16384 bytes.
            ConfigSize = (1024 * 16);
            UserConfigArea = 0x08008000;
            WorkingArea = 0x08020000;
            DownloadArea = 0x080A0000;
            // 384 × 1024 = 393216 bytes.
            MaxImageSize = 384 * 1024;
            BootLoaderVersion = 1;
        }
    }
}
