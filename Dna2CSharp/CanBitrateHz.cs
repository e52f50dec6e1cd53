/// <summary>
/// Each value is the bit rate itself, from 20000 to 1000000, so a cast gives the rate in bits per
/// second.
/// </summary>
public enum CanBitrateHz // UL_CAN_BITRATE_XXX
{
BitRate20k = 20000,
BitRate50k = 50000,
BitRate100k = 100000,
BitRate125k = 125000,
BitRate250k = 250000,
BitRate500k = 500000,
BitRate1M = 1000000,
}
