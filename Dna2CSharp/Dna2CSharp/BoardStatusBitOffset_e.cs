/*
 * Names sixteen board status flags with values 0 to 15; read as bit offsets they fill a 16-bit
 * word, and STATUS_NOT_CALIBRATED at 6 gives the mask 1 << 6 = 0x40.
 */
namespace Dna2CSharp
{
    public enum BoardStatusBitOffset_e : int
    {
        STATUS_CORRUPT_CONFIG = 0,
        STATUS_FATAL_ERROR = 1,
        STATUS_CSPIN_FATAL = 2,
        STATUS_I2C_ERROR = 3,
        STATUS_SPI_ERROR = 4,
        STATUS_MISSING_PROXY = 5,
        STATUS_NOT_CALIBRATED = 6,
        STATUS_CAN_TX_MESSAGE_DROPPED = 7,
        STATUS_CAN_RX_MESSAGE_DROPPED = 8,
        STATUS_QP_MESSAGE_DROPPED = 9,
        STATUS_UNKNOWN_ERROR = 10,
        STATUS_CONFIG_BAD_VERSION = 11,
        STATUS_ASSERT_CALLED = 12,
        STATUS_BOOTLOADER_RUNNING = 13,
        STATUS_HSI_CLOCK_IN_USE = 14,
        STATUS_CONFIG_NOT_STANDARD = 15,
    }
}
