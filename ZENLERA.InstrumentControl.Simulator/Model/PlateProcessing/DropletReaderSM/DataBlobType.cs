namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    /// <summary>
    /// First byte of a blob sent to the signal processor: what the bytes after the 3-byte header
    /// (type, 16-bit length) hold.
    /// </summary>
    public enum DataBlobType : byte
    {
        /// <summary>Multi-plate information.</summary>
        MULTIPLATE_BLOB = 1,
        /// <summary>Path of the well's peak file.</summary>
        PLATE_BLOB = 2,
        /// <summary>Contents of the well's peak file.</summary>
        WELL_BLOB = 3
    }
}
