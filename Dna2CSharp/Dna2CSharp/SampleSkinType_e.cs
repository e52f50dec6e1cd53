namespace Dna2CSharp
{
    /// <summary>
    /// Values are not a run from zero; unknown is 0x00.
    /// </summary>
    public enum SampleSkinType_e 
    {
        // The sample type is not known
        SAMPLE_TYPE_UNKNOWN = 0x00,

        // The sample is a skinless sample.
        // This is represented by ASCII 'Q'.
        SAMPLE_TYPE_SKINLESS = 0x51,

        // The sample is a skinned sample.
        SAMPLE_TYPE_SKINNED = 0xA8
    }
}
