/*
 * Numbers bottle-switching error codes 0 to 12, covering the rotator, bottle removal, RFID,
 * over-time waste release, overflow and oil pull.
 */
namespace Dna2CSharp
{
    public  enum BottleSwitchingErrorCodes_e : int
    {
        ROTATOR_LOST_COMMS = 0,
        ROTATOR_TIMEOUT = 1,
        BOTTLE_REMOVED_WHILE_IN_USE = 2,
        RFID_WRITE_TIMEOUT = 3,
        RFID_ERROR_SIGNAL_RECEIVED = 4,
        RFID_WRITE_FAILED = 5,
        RFID_READ_FAILED = 6,
        DG_WASTE_OVER_TIME_RELEASED = 7,
        DR_WASTE_OVER_TIME_RELEASED = 8,
        WASTE_OVERFLOW = 9,
        WASTE_IN_ERROR_STATE = 10,
        /// <summary>
        /// DR coil over-time release is 11, apart from the DG and DR over-time codes 7 and 8.
        /// </summary>
        DR_COIL_WASTE_OVER_TIME_RELEASED = 11,
        OIL_PULL_TIMEOUT = 12,
    }
}
