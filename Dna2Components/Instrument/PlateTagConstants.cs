/*
 * Defines indexes for plate tag parameters and the fixed sizes of plate tag fields.
 * TagPlateParams_e runs from UID = 0 through PLATE_STATUS = 10.
 */
namespace Dna2Components.Instrument{
    public enum TagPlateParams_e
    {
        UID = 0,
        SERIAL_NO,
        LOT_NO,
        EXPIRATION_DATE,
        VERSION_NO,
        NUMBER_OF_DG16S,
        INSERT,
        DG_STATUS,
        TC_STATUS,
        WELL_STATUS,
        PLATE_STATUS,
        /// <summary>
        /// Equals 11, the number of parameters above it, because the values count on from UID = 0.
        /// </summary>
        MAX_PARAMS
    }

    public static class PlateTagConstants
    {
        public const int CAN_MSG_SIZE = 8;
        public const int UUIDSIZE = 7;
        public const int GTIN_SIZE = 14;        //global trade item number
        public const int EXPERATION_DATE_SIZE = 8;
        public const int LOT_NUMBER_SIZE = 9;
        public const int BAR_CODE_SIZE = 25;
        public const int DG_STATUS_SIZE = 6;
        public const int WELL_STATUS_SIZE = 96;
    }
}
