// Stand-in for the native instrument library (dna2Instrument): the constants of its header. Values
// that the code base fixes are given; the others are not known here and fail when read.
using System;

namespace Dna2InstrumentNative
{
    public static class Constants
    {
        /// <summary>A plate has 8 rows of 12 wells.</summary>
        public const int WELLS_PER_PLATE = 96;

        /// <summary>The calibration blob is at most 8192 bytes (the simulator's buffer size).</summary>
        public const int MAX_COLOR_CAL_INFO_SIZE = 8192;

        /// <summary>The handler codes start InstrumentErrorCodes at 1.</summary>
        public const int HANDLER_ERROR_CODES_START = 1;

        /// <summary>First code of the additions block of InstrumentErrorCodes.</summary>
        public const int SW_ERROR_CODE_ADDITIONS_START_VALUE = 655;

        /// <summary>The code just below InstrumentErrorCodesCount.</summary>
        public const int LAST_INSTRUMENT_ERROR_CODE_VALUE = 799;

        public static int PLATE_UID_SIZE { get { throw Unknown("PLATE_UID_SIZE"); } }
        public static int CHIPS_PER_PLATE { get { throw Unknown("CHIPS_PER_PLATE"); } }
        public static int MAX_COLOR_CAL_CHUNK_SIZE { get { throw Unknown("MAX_COLOR_CAL_CHUNK_SIZE"); } }
        public static int ID_CONFIG_GET { get { throw Unknown("ID_CONFIG_GET"); } }
        public static int ID_CONFIG_SET { get { throw Unknown("ID_CONFIG_SET"); } }

        private static Exception Unknown(string name)
        {
            return new NotSupportedException(name + " is not known to the instrument library stand-in.");
        }
    }
}
