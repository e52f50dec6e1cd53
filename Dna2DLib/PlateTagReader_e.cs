namespace Dna2DLib
{
    /// <summary>The RFID reader a plate tag is read with: the front door's or the TC's (on the bottle and fan controller).</summary>
    public enum PlateTagReader_e
    {
        FRONT_RFID,
        TC_RFID,
        Front = FRONT_RFID,
    }
}
