/// <summary>
/// UNKNOWN is 0, and the two skin types come from byte-cast character literals. MAX_ENUM_ID shares
/// SAMPLE_TYPE_SKINNED's value.
/// </summary>
public enum SampleSkinType
{
    SAMPLE_TYPE_UNKNOWN,
    SAMPLE_TYPE_SKINLESS = (byte)'Q',
    SAMPLE_TYPE_SKINNED = (byte)'¨',
    MAX_ENUM_ID = (byte)'¨'
}
