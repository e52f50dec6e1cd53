namespace FirmwareUpgrade.CpuDefinitions
{
    /// <summary>
    /// Flash layout of one microcontroller, in absolute flash addresses. The setters are protected,
    /// so each concrete CPU fixes its layout in its constructor. ImageHolder reads WorkingArea,
    /// BaseAddress and EndAddress to place and range-check the download chunks.
    /// </summary>
    public abstract class CpuDefinitionBase : ICpuDefinition
    {
        /// <summary>
        ///  Start of address
        /// </summary>
        public uint BaseAddress { get; protected set; }

        /// <summary>
        ///  End of address
        /// </summary>
        public uint EndAddress { get; protected set; }

        /// <summary>
        /// Address where factory area is
        /// </summary>
        public uint FactoryConfigAddress { get; protected set; }

        /// <summary>
        /// Size of factory area
        /// </summary>
        public uint ConfigSize { get; protected set; }

        /// <summary>
        /// Address where user image should be located
        /// </summary>
        public uint UserConfigArea { get; protected set; }

        /// <summary>
        /// Address where firmware is temporarily stored until
        /// it is verified
        /// </summary>
        public uint WorkingArea { get; protected set; }

        /// <summary>
        /// Address where firmware is stored after all chunks
        /// are downloaded but not verified
        /// </summary>
        public uint DownloadArea { get; protected set; }

        /// <summary>
        /// Maximum firmware image size supported by bootloader
        /// </summary>
        public uint MaxImageSize { get; protected set; }

        /// <summary>
        /// Version of Bootloader embedded.
        /// To be filled out by firmware engineers
        /// </summary>
        public uint BootLoaderVersion { get; protected set; }
    }
}
