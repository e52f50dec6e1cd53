// Generated copy of the service's InstrumentErrorCodes data contract (013's Instrument.InstrumentErrorCodes,
// same names and values), as svcutil writes it into this client proxy.
namespace InstrumentControl.ServiceClient.ZENLERA {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstrumentErrorCodes", Namespace="http://schemas.datacontract.org/2004/07/Instrument")]
    public enum InstrumentErrorCodes {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_EJECTOR_FAILED = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_X_AXIS_FAILED = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_Y_AXIS_FAILED = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_Z_AXIS_FAILED = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_EJECTOR_RECOVERED = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_X_AXIS_RECOVERED = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_Y_AXIS_RECOVERED = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_Z_AXIS_RECOVERED = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_UNKNOWN_ERROR = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_NOT_CALIBRATED = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_EXTEND_FAILED = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_RETRACT_FAILED = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_LOAD_FAILED = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_UNLOAD_FAILED = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_NOT_INITIALIZED = 15,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_IN_ERROR_STATE = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_PLATE_MISSING = 17,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_ASKED_TO_MOVE_OUT_OF_RANGE = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_HEAT_STAKER_ERROR = 19,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_HEAT_STAKER_MOTION_ERROR = 20,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_DROPLET_GENERATION_ERROR = 21,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_HEAD_MOTION_ERROR = 22,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_STAGE_MOTION_ERROR = 23,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_PRESSURE_TIMEOUT_ERROR = 24,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_VACUUM_TIMEOUT_ERROR = 25,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_NO_PLATE_ERROR = 26,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_NO_CATCH_ERROR = 27,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_NO_RESPONSE_ERROR = 28,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_NOT_VALID_CHIP_ERROR = 29,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_TANK_FILL_ERROR = 30,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_EMPTY_WASTE_ERROR = 31,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_EMPTY_WASTE_DENIED = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_BUSY = 33,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_HEATER_ERROR = 34,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DG_UNKNOWN_ERROR = 35,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_DISCOVERY_FAILED = 36,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_STAGE_HOMING_AFTER_ERROR = 37,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_STAGE_NOT_CALIBRATED = 38,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_DATA_RECEIVER_NOT_RUNNING = 39,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_DETECTOR_LED_ERROR = 40,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_NOT_ALL_BOARDS_REGISTERED = 41,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_CONFIG_INVALID = 42,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_MASTER_IN_ERROR = 43,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_WAIT_FOR_READ_TIMEOUT = 44,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_DETECTOR_IN_ERROR = 45,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_FLUIDICS_IN_ERROR = 46,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_PID_NOT_SETTLED_ERROR = 47,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_WASTE_BOTTLE_ERROR = 48,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_DR_BOTTLE_ERROR = 49,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_UNKNOWN_ERROR = 50,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_UART_MESSAGE_SENT_INTERRUPT_NOT_RECEIVED = 51,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_UART_COMM_TIMEDOUT = 52,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_UNKNOWN_UART_ERROR = 53,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_BAD_CALL = 54,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_BAD_SEND = 55,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_BAD_LT_CALL = 56,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_RESP_TIMEOUT = 57,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_BAD_RESP = 58,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_SLAVE_STATUS = 59,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_BAD_RTN_IDX = 60,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_BAD_CMN_CHN = 61,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_UNEXP_RESP = 62,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_BUSY_ERROR = 63,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_ATTENTION_TO = 64,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_SLAVE_ABORT = 65,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_BAD_RCV = 66,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_SLAVE_RCV = 67,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LINK_ERROR_SLAVE_SEND = 68,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_UNKNOWN_LINK_ERROR = 69,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_RUNSTATE_ERROR_RUNNING = 70,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_RUNSTATE_ERROR_PAUSED = 71,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_RUNSTATE_ERROR_HOLD = 72,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_RUNSTATE_ERROR_SELF_TEST = 73,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_RUNSTATE_ERROR_INCUBATE = 74,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_RUNSTATE_ERROR_ABORT = 75,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_RUNSTATE_ERROR_INST_CHECK = 76,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_DOWNLOAD_FAILED_MESSAGE_LENGTH = 77,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_DOWNLOAD_FAILED_LINK_STATUS = 78,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_DOWNLOAD_FAILED_FUNC_ID = 79,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_DOWNLOAD_FAILED_TIMEOUT = 80,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_UNKNOWN_DOWNLOAD_FAILED = 81,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LOCAL_CONTROLLER_TO_TC_DOWNLOAD_FAILED = 82,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_INSTRUMENT_TO_LOCAL_CONTROLLER_FAILED = 83,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_OPERATION_NOT_ALLOWED_ERROR = 84,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_UNKNOWN_ERROR = 85,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ERROR_NO_CHIP_DETECTED = 86,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ERROR_CHIP_PLACEMENT = 87,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_UNKNOWN_ERROR = 88,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_AXIS_ERROR_FAULTED = 89,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_AXIS_ERROR_ENCODER_COUNT_DOES_NOT_MATCH_CSPIN = 90,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_AXIS_ERROR_CSPIN_COUNT_DOES_NOT_MATCH_REQUESTED = 91,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_AXIS_ERROR_TIMED_OUT = 92,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_AXIS_UNKNOWN_ERROR = 93,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ADC_BASED_MOTION_ERROR_ABORTED_ADC_CHANGED = 94,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ADC_BASED_MOTION_ERROR_KILL_SWITCH_STOPPED_MOTOR = 95,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ADC_BASED_MOTION_ERROR_NOT_ENOUGH_ADC_RANGE = 96,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ADC_BASED_MOTION_ERROR_CSPIN_COUNT_DOES_NOT_MATCH_REQUESTED = 97,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ADC_BASED_MOTION_ERROR_ENCODER_COUNT_DOES_NOT_MATCH_CSPIN_AT_BOTTOM = 98,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ADC_BASED_MOTION_ERROR_ENCODER_COUNT_DOES_NOT_MATCH_CSPIN = 99,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_LID_ADC_BASED_MOTION_UNKNOWN_ERROR = 100,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_DG_MISSING = 101,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_DG_IN_ERROR = 102,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_TC_MISSING = 103,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_TC_IN_ERROR = 104,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_DR_MISSING = 105,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_DR_IN_ERROR = 106,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_PH_MISSING = 107,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_PH_IN_ERROR = 108,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_INSUFFICIENT_DG_EG_OIL = 109,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_INSUFFICIENT_DG_PROBE_OIL = 110,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_INSUFFICIENT_DR_OIL = 111,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PLATE_RESOURCE_INSUFFICIENT_WASTE = 112,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BOTTLE_MISPLACED_P1 = 113,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BOTTLE_MISPLACED_P2 = 114,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BOTTLE_MISPLACED_E1 = 115,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BOTTLE_MISPLACED_E2 = 116,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BOTTLE_MISPLACED_D1 = 117,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BOTTLE_MISPLACED_D2 = 118,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BOTTLE_MISPLACED_W1 = 119,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BOTTLE_MISPLACED_W2 = 120,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RFID_STATION_WRONG_PLATE_ID = 121,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RFID_STATION_READ_FAILED = 122,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RFID_STATION_WRITE_FAILED = 123,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_V24V_OUT_OF_RANGE = 124,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_V5V_OUT_OF_RANGE = 125,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_V3p3_OUT_OF_RANGE = 126,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_V12V_OUT_OF_RANGE = 127,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_V5p6_OUT_OF_RANGE = 128,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_V4p65_OUT_OF_RANGE = 129,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_V24_CURRENT_OUT_OF_RANGE = 130,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_LOCAL_TEMP_OUT_OF_RANGE = 131,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_REMOTE_TEMP_OUT_OF_RANGE = 132,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_FAN_CURRENT_RED_OUT_OF_RANGE = 133,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_FAN_CURRENT_GREEN_OUT_OF_RANGE = 134,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_LED_RED_CURRENT_OUT_OF_RANGE = 135,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_LED_GREEN_CURRENT_OUT_OF_RANGE = 136,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_LED_RED_DRIVE_TEMP_OUT_OF_RANGE = 137,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_LED_GREEN_DRIVE_TEMP_OUT_OF_RANGE = 138,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_RED_FAN_LOCK_ERROR = 139,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_CYAN_FAN_LOCK_ERROR = 140,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_PID_UNSETTLED = 141,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_PID_FAILED_TIMEOUT = 142,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_GREEN_LED_DAC_WARNING_LEVEL_REACHED = 143,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_RED_LED_DAC_WARNING_LEVEL_REACHED = 144,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_GREEN_LED_DAC_MAX_VALUE_REACHED = 145,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_RED_LED_DAC_MAX_VALUE_REACHED = 146,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_FAN_FAILURE_ERROR = 147,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_CONFIGURATION_ERROR = 148,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_DIGITAL_POT_ERROR = 149,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_UNKNOWN_ERROR = 150,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BAD_TAG_TYPE_P1 = 151,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BAD_TAG_TYPE_P2 = 152,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BAD_TAG_TYPE_E1 = 153,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BAD_TAG_TYPE_E2 = 154,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BAD_TAG_TYPE_D1 = 155,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BAD_TAG_TYPE_D2 = 156,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_TAG_P1 = 157,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_TAG_P2 = 158,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_TAG_E1 = 159,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_TAG_E2 = 160,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_TAG_D1 = 161,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_TAG_D2 = 162,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BUS_ERROR_P1 = 163,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BUS_ERROR_P2 = 164,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BUS_ERROR_E1 = 165,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BUS_ERROR_E2 = 166,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BUS_ERROR_D1 = 167,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_BUS_ERROR_D2 = 168,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TIMEOUT_P1 = 169,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TIMEOUT_P2 = 170,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TIMEOUT_E1 = 171,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TIMEOUT_E2 = 172,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TIMEOUT_D1 = 173,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TIMEOUT_D2 = 174,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RO_SECTION_P1 = 175,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RO_SECTION_P2 = 176,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RO_SECTION_E1 = 177,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RO_SECTION_E2 = 178,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RO_SECTION_D1 = 179,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RO_SECTION_D2 = 180,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RW_SECTION_P1 = 181,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RW_SECTION_P2 = 182,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RW_SECTION_E1 = 183,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RW_SECTION_E2 = 184,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RW_SECTION_D1 = 185,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CORRUPT_RW_SECTION_D2 = 186,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_UNKNOWN_ERROR_P1 = 187,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_UNKNOWN_ERROR_P2 = 188,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_UNKNOWN_ERROR_E1 = 189,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_UNKNOWN_ERROR_E2 = 190,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_UNKNOWN_ERROR_D1 = 191,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_UNKNOWN_ERROR_D2 = 192,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE_P1 = 193,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE_P2 = 194,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE_E1 = 195,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE_E2 = 196,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE_D1 = 197,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE_D2 = 198,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_FAILED_P1 = 199,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_FAILED_P2 = 200,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_FAILED_E1 = 201,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_FAILED_E2 = 202,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_FAILED_D1 = 203,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_FAILED_D2 = 204,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT_P1 = 205,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT_P2 = 206,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT_E1 = 207,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT_E2 = 208,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT_D1 = 209,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT_D2 = 210,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_1_BUS_DOWN = 211,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_2_BUS_DOWN = 212,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_3_BUS_DOWN = 213,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_4_BUS_DOWN = 214,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_5_BUS_DOWN = 215,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_6_BUS_DOWN = 216,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_MODULE_POWER_P1 = 217,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_MODULE_POWER_P2 = 218,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_MODULE_POWER_E1 = 219,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_MODULE_POWER_E2 = 220,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_MODULE_POWER_D1 = 221,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_MODULE_POWER_D2 = 222,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_I2C_PERIPHERAL_P1 = 223,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_I2C_PERIPHERAL_P2 = 224,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_I2C_PERIPHERAL_E1 = 225,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_I2C_PERIPHERAL_E2 = 226,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_I2C_PERIPHERAL_D1 = 227,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RESETTING_I2C_PERIPHERAL_D2 = 228,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TALKING_TO_BOTTLE_LEDS_P1 = 229,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TALKING_TO_BOTTLE_LEDS_P2 = 230,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TALKING_TO_BOTTLE_LEDS_E1 = 231,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TALKING_TO_BOTTLE_LEDS_E2 = 232,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TALKING_TO_BOTTLE_LEDS_D1 = 233,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TALKING_TO_BOTTLE_LEDS_D2 = 234,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_IS_HUNG_P1 = 235,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_IS_HUNG_P2 = 236,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_IS_HUNG_E1 = 237,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_IS_HUNG_E2 = 238,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_IS_HUNG_D1 = 239,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_IS_HUNG_D2 = 240,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_IS_HALTED_P1 = 241,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_IS_HALTED_P2 = 242,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_IS_HALTED_E1 = 243,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_IS_HALTED_E2 = 244,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_IS_HALTED_D1 = 245,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MODULE_IS_HALTED_D2 = 246,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR_P1 = 247,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR_P2 = 248,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR_E1 = 249,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR_E2 = 250,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR_D1 = 251,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR_D2 = 252,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG_P1 = 253,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG_P2 = 254,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG_E1 = 255,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG_E2 = 256,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG_D1 = 257,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG_D2 = 258,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT_P1 = 259,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT_P2 = 260,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT_E1 = 261,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT_E2 = 262,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT_D1 = 263,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT_D2 = 264,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT_P1 = 265,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT_P2 = 266,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT_E1 = 267,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT_E2 = 268,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT_D1 = 269,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT_D2 = 270,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG_P1 = 271,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG_P2 = 272,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG_E1 = 273,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG_E2 = 274,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG_D1 = 275,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG_D2 = 276,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_SLOT_RESERVE_FAIL_SLOT1 = 277,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_SLOT_RESERVE_FAIL_SLOT2 = 278,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_SLOT_RESERVE_FAIL_SLOT3 = 279,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_SLOT_RESERVE_FAIL_SLOT4 = 280,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_SLOT_RESERVE_FAIL_SLOT5 = 281,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_UNEXPECTED_PLATE_SLOT1 = 282,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_UNEXPECTED_PLATE_SLOT2 = 283,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_UNEXPECTED_PLATE_SLOT3 = 284,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_UNEXPECTED_PLATE_SLOT4 = 285,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_UNEXPECTED_PLATE_SLOT5 = 286,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_BAD_TAG_TYPE_W1 = 287,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_BAD_TAG_TYPE_W2 = 288,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_CORRUPT_TAG_W1 = 289,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_CORRUPT_TAG_W2 = 290,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_BUS_ERROR_W1 = 291,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_BUS_ERROR_W2 = 292,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TIMEOUT_W1 = 293,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TIMEOUT_W2 = 294,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_CORRUPT_RO_SECTION_W1 = 295,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_CORRUPT_RO_SECTION_W2 = 296,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_CORRUPT_RW_SECTION_W1 = 297,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_CORRUPT_RW_SECTION_W2 = 298,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_UNKNOWN_ERROR_W1 = 299,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_UNKNOWN_ERROR_W2 = 300,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE_W1 = 301,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE_W2 = 302,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_WRITE_DATA_FAILED_W1 = 303,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_WRITE_DATA_FAILED_W2 = 304,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT_W1 = 305,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT_W2 = 306,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_MODULE_1_BUS_DOWN = 307,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_MODULE_2_BUS_DOWN = 308,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_RESETTING_MODULE_POWER_W1 = 309,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_RESETTING_MODULE_POWER_W2 = 310,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_RESETTING_I2C_PERIPHERAL_W1 = 311,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_RESETTING_I2C_PERIPHERAL_W2 = 312,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TALKING_TO_BOTTLE_LEDS_W1 = 313,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TALKING_TO_BOTTLE_LEDS_W2 = 314,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_IS_HUNG_W1 = 315,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_IS_HUNG_W2 = 316,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_MODULE_IS_HALTED_W1 = 317,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_MODULE_IS_HALTED_W2 = 318,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR_W1 = 319,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR_W2 = 320,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG_W1 = 321,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG_W2 = 322,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT_W1 = 323,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT_W2 = 324,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT_W1 = 325,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT_W2 = 326,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG_W1 = 327,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG_W2 = 328,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_SLOT_RESERVE_FAIL_SLOT1 = 329,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_SLOT_RESERVE_FAIL_SLOT2 = 330,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_SLOT_RESERVE_FAIL_SLOT3 = 331,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_SLOT_RESERVE_FAIL_SLOT4 = 332,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_SLOT_RESERVE_FAIL_SLOT5 = 333,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_UNEXPECTED_PLATE_SLOT1 = 334,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_UNEXPECTED_PLATE_SLOT2 = 335,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_UNEXPECTED_PLATE_SLOT3 = 336,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_UNEXPECTED_PLATE_SLOT4 = 337,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_UNEXPECTED_PLATE_SLOT5 = 338,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_BAD_TAG_TYPE = 339,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_CORRUPT_TAG = 340,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_BUS_ERROR = 341,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_TIMEOUT = 342,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_CORRUPT_RO_SECTION = 343,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_CORRUPT_RW_SECTION = 344,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_MODULE_IS_HUNG = 345,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE = 346,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_WRITE_DATA_FAILED = 347,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT = 348,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_MODULE_BUS_DOWN = 349,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_RESETTING_MODULE_POWER = 350,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_RESETTING_I2C_PERIPHERAL = 351,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_MODULE_FAULT = 352,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR = 353,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG = 354,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT = 355,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT = 356,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG = 357,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_MODULE_IS_HALTED = 358,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_UNKNOWN_ERROR = 359,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_LOST_COMS_P1 = 360,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_LOST_COMS_P2 = 361,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_LOST_COMS_E1 = 362,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_LOST_COMS_E2 = 363,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_LOST_COMS = 364,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_TIMEOUT_P1 = 365,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_TIMEOUT_P2 = 366,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_TIMEOUT_E1 = 367,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_TIMEOUT_E2 = 368,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_ROTATOR_TIMEOUT = 369,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_TIMEDOUT_P1 = 370,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_TIMEDOUT_P2 = 371,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_TIMEDOUT_E1 = 372,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_TIMEDOUT_E2 = 373,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_TIMEDOUT_D1 = 374,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_TIMEDOUT_D2 = 375,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_BOTTLE_REMOVED_WHILE_IN_USE_P1 = 376,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_BOTTLE_REMOVED_WHILE_IN_USE_P2 = 377,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_BOTTLE_REMOVED_WHILE_IN_USE_E1 = 378,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_BOTTLE_REMOVED_WHILE_IN_USE_E2 = 379,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_BOTTLE_REMOVED_WHILE_IN_USE_D1 = 380,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_BOTTLE_REMOVED_WHILE_IN_USE_D2 = 381,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_SIGNAL_RECEIVED_P1 = 382,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_SIGNAL_RECEIVED_P2 = 383,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_SIGNAL_RECEIVED_E1 = 384,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_SIGNAL_RECEIVED_E2 = 385,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_SIGNAL_RECEIVED_D1 = 386,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_SIGNAL_RECEIVED_D2 = 387,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_FAILED_P1 = 388,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_FAILED_P2 = 389,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_FAILED_E1 = 390,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_FAILED_E2 = 391,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_FAILED_D1 = 392,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_WRITE_FAILED_D2 = 393,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_READ_FAILED_P1 = 394,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_READ_FAILED_P2 = 395,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_READ_FAILED_E1 = 396,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_READ_FAILED_E2 = 397,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_READ_FAILED_D1 = 398,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_READ_FAILED_D2 = 399,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_BOTTLE_REMOVED_WHILE_IN_USE_W1 = 400,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_BOTTLE_REMOVED_WHILE_IN_USE_W2 = 401,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_DG_WASTE_OVER_TIME_RELEASED_W1 = 402,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_DG_WASTE_OVER_TIME_RELEASED_W2 = 403,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_DR_WASTE_OVER_TIME_RELEASED_W1 = 404,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_DR_WASTE_OVER_TIME_RELEASED_W2 = 405,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_OVERFLOW_W1 = 406,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_OVERFLOW_W2 = 407,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_IN_ERROR_STATE_W1 = 408,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_IN_ERROR_STATE_W2 = 409,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_OVERFLOW_SENSOR_DETECTED = 410,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_MESSAGE_DROP_DETECTED = 411,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_V24V_OUT_OF_RANGE = 412,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_V5V_OUT_OF_RANGE = 413,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_V3p3V_OUT_OF_RANGE = 414,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_TEMP_OUT_OF_RANGE = 415,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_FAN_FAILURE_DG = 416,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_FAN_FAILURE_TC = 417,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_FAN_FAILURE_DR = 418,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_I24V_OUT_OF_RANGE = 419,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_MOTOR_1_FAULT = 420,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_MOTOR_2_FAULT = 421,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_ENTRY_DOOR_ERROR_TIMEOUT = 422,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_EXIT_DOOR_ERROR_TIMEOUT = 423,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_ENTRY_DOOR_ERROR_OUT_OF_BOUNDS = 424,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_EXIT_DOOR_ERROR_OUT_OF_BOUNDS = 425,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_ENTRY_DOOR_ERROR_DID_NOT_REACH_TARGET_POSITION = 426,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_EXIT_DOOR_ERROR_DID_NOT_REACH_TARGET_POSITION = 427,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_BAD_TAG_TYPE = 428,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_CORRUPT_TAG = 429,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_BUS_ERROR = 430,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_TIMEOUT = 431,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_CORRUPT_RO_SECTION = 432,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_CORRUPT_RW_SECTION = 433,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_MODULE_IS_HUNG = 434,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE = 435,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_WRITE_DATA_FAILED = 436,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT = 437,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_RESETTING_MODULE_POWER = 438,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_POWER_FAULT = 439,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_I2C_RFID_BUS_DOWN = 440,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_I2C_FRONT_LED_BUS_DOWN = 441,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_RESETTING_I2C_PERIPHERAL = 442,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR = 443,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG = 444,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT = 445,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT = 446,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG = 447,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_MODULE_IS_HALTED = 448,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_ERROR_UNKNOWN_ERROR = 449,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_INTERLOCK_ACTIVE = 450,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_INVALID_FW_VERSION_P1 = 451,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_INVALID_FW_VERSION_P2 = 452,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_INVALID_FW_VERSION_E1 = 453,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_INVALID_FW_VERSION_E2 = 454,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_INVALID_FW_VERSION_D1 = 455,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_INVALID_FW_VERSION_D2 = 456,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_INVALID_FW_VERSION_W1 = 457,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_INVALID_FW_VERSION_W2 = 458,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_RFID_INVALID_FW_VERSION = 459,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BOTTLE_AND_FAN_CONTROLLER_RFID_INVALID_FW_VERSION = 460,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_MASTER_PLACEHOLDER = 461,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_INSTRUMENT_MASTER = 462,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_AXIS_X = 463,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_AXIS_Y = 464,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_AXIS_Z = 465,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_PISTON_PUMP_1 = 466,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_PISTON_PUMP_2 = 467,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_DETECTOR_LED_DRIVE = 468,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_DR_FLUIDICS_CONTROLLER = 469,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_BOTTLE_SWITCHING_VALVE_CONTROLLER = 470,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_ENTRY_HOTEL = 471,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_EXIT_HOTEL = 472,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_POWER_CAN_DIST = 473,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_BUS_SENTINEL = 474,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_INSTRUMENT_MASTER_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 475,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_X_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 476,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Y_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 477,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 478,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_PISTON_PUMP_1_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 479,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_PISTON_PUMP_2_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 480,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 481,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_FLUIDICS_CONTROLLER_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 482,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 483,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_FLUIDICS_CONTROLLER_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 484,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_LOCAL_CONTROLLER_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 485,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_LOCAL_CONTROLLER_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 486,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_X_AXIS_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 487,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_Y_AXIS_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 488,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_Z_AXIS_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 489,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_UNABLE_TO_CHECK_TC_FOR_PLATE = 490,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_UNABLE_TO_REMOVE_PLATE_FROM_DG = 491,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_UNABLE_TO_REMOVE_PLATE_FROM_TC = 492,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_UNABLE_TO_REMOVE_PLATE_FROM_DR = 493,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_EJECTOR_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 494,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 495,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MASTER_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 496,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 497,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 498,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BOTTLE_AND_FAN_CONTROLLER_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 499,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_BOARD_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 500,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BUS_SENTINEL_DID_NOT_RESPOND_TO_HEARTBEAT_REQUEST = 501,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_INSTRUMENT_MASTER_ASSERT_DETECTED = 502,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_X_ASSERT_DETECTED = 503,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Y_ASSERT_DETECTED = 504,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_ASSERT_DETECTED = 505,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_PISTON_PUMP_1_ASSERT_DETECTED = 506,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_PISTON_PUMP_2_ASSERT_DETECTED = 507,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_ASSERT_DETECTED = 508,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_FLUIDICS_CONTROLLER_ASSERT_DETECTED = 509,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_ASSERT_DETECTED = 510,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_FLUIDICS_CONTROLLER_ASSERT_DETECTED = 511,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_LOCAL_CONTROLLER_ASSERT_DETECTED = 512,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_LOCAL_CONTROLLER_ASSERT_DETECTED = 513,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_X_AXIS_ASSERT_DETECTED = 514,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_Y_AXIS_ASSERT_DETECTED = 515,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_Z_AXIS_ASSERT_DETECTED = 516,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_EJECTOR_ASSERT_DETECTED = 517,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_ASSERT_DETECTED = 518,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MASTER_ASSERT_DETECTED = 519,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_ASSERT_DETECTED = 520,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_ASSERT_DETECTED = 521,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BOTTLE_AND_FAN_CONTROLLER_ASSERT_DETECTED = 522,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_BOARD_ASSERT_DETECTED = 523,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BUS_SENTINEL_ASSERT_DETECTED = 524,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_INSTRUMENT_MASTER_BOOTLOADER_RUNNING = 525,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_X_BOOTLOADER_RUNNING = 526,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Y_BOOTLOADER_RUNNING = 527,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_BOOTLOADER_RUNNING = 528,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_PISTON_PUMP_1_BOOTLOADER_RUNNING = 529,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_PISTON_PUMP_2_BOOTLOADER_RUNNING = 530,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_LED_DRIVE_BOOTLOADER_RUNNING = 531,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_FLUIDICS_CONTROLLER_BOOTLOADER_RUNNING = 532,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_BOOTLOADER_RUNNING = 533,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_FLUIDICS_CONTROLLER_BOOTLOADER_RUNNING = 534,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_LOCAL_CONTROLLER_BOOTLOADER_RUNNING = 535,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_LOCAL_CONTROLLER_BOOTLOADER_RUNNING = 536,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_X_AXIS_BOOTLOADER_RUNNING = 537,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_Y_AXIS_BOOTLOADER_RUNNING = 538,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_Z_AXIS_BOOTLOADER_RUNNING = 539,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_EJECTOR_BOOTLOADER_RUNNING = 540,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_BOOTLOADER_RUNNING = 541,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MASTER_BOOTLOADER_RUNNING = 542,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_BOOTLOADER_RUNNING = 543,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_BOOTLOADER_RUNNING = 544,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BOTTLE_AND_FAN_CONTROLLER_BOOTLOADER_RUNNING = 545,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_BOARD_BOOTLOADER_RUNNING = 546,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BUS_SENTINEL_BOOTLOADER_RUNNING = 547,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_LOCATION_CONFIG_NOT_VALID = 548,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_INVALID_AXIS = 549,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_INVALID_LOCATION = 550,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_SAVE_LOCATION_FAILED = 551,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_PLATE_DETECTED_BEFORE_GET_PLATE = 552,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_BUSY = 553,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_TIMEOUT = 554,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HANDLER_PLATE_DETECTED_AFTER_DROP_OFF = 555,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MW_ASSERTED = 556,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_ENTRY_NOT_HOMED = 557,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_EXIT_NOT_HOMED = 558,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_INSTRUMENT_MASTER_CONNECTION_LOST = 559,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR_NO_PLATE = 560,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_VERSIONS_DO_NOT_MATCH = 561,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_BULK_TRANSFER_PATH_LENGTH = 562,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_BULK_TRANSFER_FILE_SIZE = 563,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_BULK_TRANSFER_FILE_NOT_FOUND = 564,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_BULK_TRANSFER_WELL_DATA_FAILED = 565,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_BULK_TRANSFER_PLATE_DATA_FAILED = 566,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_OVERFLOW_LOWER_SENSOR_DETECTED = 567,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_PLATE_RECOVERY_DATABASE_CORRUPTED = 568,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_OVERFLOW_TOP_SENSOR_DETECTED = 569,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_WELL_ACQUISITION_TIMED_OUT = 570,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_POWER_NOT_GOOD = 571,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_FAULT_SIG_AC_VOLTAGE_FAIL = 572,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_FAULT_SIG_OVER_TEMP = 573,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_FAULT_SIG_24V = 574,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_FAULT_SIG_ES = 575,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_POWER_CAN_DIST_FAULT_SIG_TC = 576,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_HANDLER_X_AXIS = 577,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_HANDLER_Y_AXIS = 578,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_HANDLER_Z_AXIS = 579,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_TC_EJECTOR = 580,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_DG_LOCAL_CONTROLLER_HEATER_KILL_SWITCH_ACTIVE = 581,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_DG_LOCAL_CONTROLLER_HEATER_TIMEOUT = 582,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_DG_LOCAL_CONTROLLER_THERMOCOUPLE_ERROR = 583,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_DG_LOCAL_CONTROLLER_THERMOCOUPLE_1_ERROR = 584,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_DG_LOCAL_CONTROLLER_THERMOCOUPLE_2_ERROR = 585,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_DG_Master_DG_IN_ERROR_STATE = 586,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_HANDLER_MOTION_FAILED = 587,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_TC_LOCAL_CONTROLLER_TC_ERROR = 588,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UNKNOWN_P1 = 589,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UNKNOWN_P2 = 590,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UNKNOWN_D1 = 591,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_TAG_ERROR_UNKNOWN_D2 = 592,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RFID_MODULE_CONFIG_ERROR = 593,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_MULTIPLE_READERS_NOT_DETECTED = 594,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_SINGLE_READER_NOT_DETECTED_NO_DEFAULT = 595,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_RECONFIGURATION_FAILED = 596,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_RFID_ERROR_CMD_RECEIVED_IN_FATAL_STATE = 597,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_UNKNOWN_W1 = 598,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_TAG_ERROR_UNKNOWN_W2 = 599,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_RFID_MODULE_CONFIG_ERROR = 600,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_MULTIPLE_READERS_NOT_DETECTED = 601,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_SINGLE_READER_NOT_DETECTED_NO_DEFAULT = 602,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_RECONFIGURATION_FAILED = 603,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_RFID_ERROR_CMD_RECEIVED_IN_FATAL_STATE = 604,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_TAG_ERROR_UNKNOWN = 605,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_RFID_MODULE_CONFIG_ERROR = 606,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_MULTIPLE_READERS_NOT_DETECTED = 607,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_SINGLE_READER_NOT_DETECTED_NO_DEFAULT = 608,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_RECONFIGURATION_FAILED = 609,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_RFID_ERROR_CMD_RECEIVED_IN_FATAL_STATE = 610,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_BAD_TAG_TYPE = 611,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_CORRUPT_RO_SECTION = 612,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_CORRUPT_RW_SECTION = 613,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_TAG_CHANGED_BEFORE_WRITE = 614,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_WRITE_DATA_FAILED = 615,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT = 616,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR = 617,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG = 618,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT = 619,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT = 620,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_TAG_ERROR_UNKNOWN = 621,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_RFID_MODULE_CONFIG_ERROR = 622,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_MULTIPLE_READERS_NOT_DETECTED = 623,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_SINGLE_READER_NOT_DETECTED_NO_DEFAULT = 624,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_RECONFIGURATION_FAILED = 625,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FDC_RFID_ERROR_CMD_RECEIVED_IN_FATAL_STATE = 626,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TC_UART_MESSAGE_NOT_SENT = 627,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_BOTTLE_AND_FAN_CONTROLLER = 628,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_DG_FLUIDICS_CONTROLLER = 629,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_DG_LOCAL_CONTROLLER = 630,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_DR_MASTER = 631,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_DR_DETECTOR = 632,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_FRONT_DOOR = 633,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_MISSING_NODE_TC_LOCAL_CONTROLLER = 634,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_OVERFLOW_SENSOR_UNKNOWN_DETECTED = 635,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_WASTE_OVERFLOW_SENSOR_STATE_ERROR = 636,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MASTER_BOOTUP_FAILED = 637,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_DR_COIL_WASTE_OVER_TIME_RELEASED_W1 = 638,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_DR_COIL_WASTE_OVER_TIME_RELEASED_W2 = 639,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_SELF_TEST_DETECTOR_TCP_UPLOAD_CONNECTION_FAILURE = 640,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_SELF_TEST_TIME_OUT = 641,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_TCP_CONNECTION_TIMEOUT = 642,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_TCP_CONNECTION_REFUSED = 643,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_TCP_CONNECTION_ERROR = 644,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_TCP_CONNECTION_FAILED_RETRIES = 645,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_TCP_COMMUNICATIONS_FAILURE = 646,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_FPGA_INTERNAL_ERROR = 647,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_INTERNAL_ERROR = 648,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_DG_MASTER_CHIP_PIERCE_FAILED = 649,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_TIME_OUT = 650,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_TCLC_COMMUNICATION_SUSPENDED_TIMEOUT = 651,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_INITIALIZATION_TIME_OUT = 652,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_INITIALIZATION_TIME_OUT = 653,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_INITIALIZATION_TIME_OUT = 654,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PS_FAULT = 655,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_POWER_FAIL = 656,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_BOARD_ADC_FAILURE = 657,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_BOARD_DAQ_FAULT = 658,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_BOARD_POWER_SUPPLY_FAULT_12V = 659,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_BOARD_POWER_SUPPLY_FAULT_5V = 660,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_BOARD_POST_HW_FAIL = 661,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_BOARD_EXTENDED_SELF_TEST_FAULT = 662,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_BOARD_BLOCK_CHECKSUM_FAILED = 663,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_BOARD_BLOCK_CONTENT_ZERO = 664,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_DRIVER_LEFT_HEATSINK_OVERTEMP = 665,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_DRIVER_RIGHT_HEATSINK_OVERTEMP = 666,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_DRIVER_LEFT_HEATSINK_LOW_TEMP = 667,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_DRIVER_RIGHT_HEATSINK_LOW_TEMP = 668,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_DRIVER_LEFT_HEATSINK_OVERTEMP_FAULT = 669,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_DRIVER_RIGHT_HEATSINK_OVERTEMP_FAULT = 670,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_FRONT_SENSOR_FAULT = 671,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_REAR_SENSOR_FAULT = 672,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_OVERHEAT = 673,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_UNDERTEMP = 674,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_HEATSINK_UNDERTEMP = 675,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_LIMIT_ERROR = 676,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_LEFT_HEATSINK_OVERTEMP_FAULT = 677,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_POST_FAILED = 678,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_BLOCK_EXTENDED_SELF_TEST_INCONSISTENT_TEMP = 679,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_LID_FAULT = 680,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_LID_OVERHEAT = 681,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_LID_UNDERTEMP = 682,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_LID_BALANCE_FAULT = 683,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_LID_POST_FAIL = 684,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_LOGIC_LOW_RAMP_LIMIT = 685,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_LOGIC_HIGH_RAMP_LIMIT = 686,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_LOGIC_EXP_SOLUTION_ERROR = 687,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_CALIB_TEMP_GLITCH_ERROR = 688,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_CALIB_BLOCK_ILLEGAL_CALIBRATION = 689,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_GEN_HEATSINK_OVERTEMP = 690,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_THERMAL_GEN_SETTLING_ERROR = 691,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ADJ_GOTO = 692,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_BAD_STEP_TYPE = 693,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_RUN_START_ERROR = 694,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_TEMP = 695,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_GRAD = 696,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_GOTO = 697,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_PROTOCOL_VERSION = 698,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_METHOD = 699,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_HOT_LID = 700,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_VOLUME = 701,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_INC = 702,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_EXT = 703,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_ILL_RATE = 704,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_PROTOCOL_LONG = 705,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_THERMAL_CONTROLLER_UNDEFINED = 706,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_TC_TC_LOCAL_CONTROLLER_TC_IN_ERROR = 707,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_TIMEOUT_DR_OIL = 708,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_TIMEOUT_WASTE = 709,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_TIMEOUT_DR_COIL = 710,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_TIMEOUT_DG_PROBES_OIL = 711,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_TIMEOUT_WASTE = 712,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AUTOMATIC_PLATE_RECOVERY_MAX_ATTEMPTS_EXCEEDED = 713,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_TIME_OUT = 714,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DETECTOR_FAILED_TO_RESTART = 715,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DRMASTER_FAILED_TO_RESTART = 716,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_INSTRUMENT_MASTER_REINITIALIZE_ZYNQ_FAILED = 717,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MODULE_NODE_DISCOVER_FAILED = 718,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_BFC_PROXY_STATUS_CHECK_FAILED = 719,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_INSTRUMENT_SERIAL_NUMBER = 720,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_DG_MODULE_SERIAL_NUMBER = 721,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_TC_MODULE_SERIAL_NUMBER = 722,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_DR_MODULE_SERIAL_NUMBER = 723,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_PISTON_PUMP_1 = 724,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_PISTON_PUMP_2 = 725,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_AXIS_X = 726,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_AXIS_Y = 727,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_AXIS_Z = 728,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_DETECTOR_LED_DRIVE = 729,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_DR_FLUIDICS_CONTROLLER = 730,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_ENTRY_HOTEL = 731,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_EXIT_HOTEL = 732,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_POWER_CAN_DIST = 733,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_HANDLER_X_AXIS = 734,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_HANDLER_Y_AXIS = 735,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_HANDLER_Z_AXIS = 736,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_TC_EJECTOR = 737,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_BOTTLE_AND_FAN_CONTROLLER = 738,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_DG_FLUIDICS_CONTROLLER = 739,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_DG_LOCAL_CONTROLLER = 740,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_FRONT_DOOR = 741,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_INVALID_SERIAL_NUMBER_TC_LOCAL_CONTROLLER = 742,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_PULL_TIMEOUT_BOTTLE_P1 = 743,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_PULL_TIMEOUT_BOTTLE_P2 = 744,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_PULL_TIMEOUT_BOTTLE_D1 = 745,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_BFC_OIL_PULL_TIMEOUT_BOTTLE_D2 = 746,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_HANDLER_INITIALIZATION_TIME_OUT = 747,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_HANDLER_REMOVE_PLATE_IN_HANDLER_TIME_OUT = 748,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_HANDLER_HANDLER_MASTER_COMMUNICATION_FAILED = 749,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_AUTOMATIC_PLATE_RECOVERY_MAX_ATTEMPTS_EXCEEDED = 750,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_MODULE_NODE_DISCOVER_FAILED = 751,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_MODULE_NODE_RESET_FAILED = 752,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DG_DRIVE_PRESSURE_CHECK_FAILED = 753,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_ENTRY_DOOR_INITIALIZATION_TIME_OUT = 754,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_FRONT_DOOR_EXIT_DOOR_INITIALIZATION_TIME_OUT = 755,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_ENTRY_HOTEL_HOTEL_COMMUNICATION_FAILED = 756,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_EXIT_HOTEL_HOTEL_COMMUNICATION_FAILED = 757,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_SLOT_1_INITIALIZATION_TIME_OUT = 758,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_SLOT_2_INITIALIZATION_TIME_OUT = 759,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_SLOT_3_INITIALIZATION_TIME_OUT = 760,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_SLOT_4_INITIALIZATION_TIME_OUT = 761,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_CHASSIS_SLOT_5_INITIALIZATION_TIME_OUT = 762,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_LOAD_CELL_KILL_SWITCH_STOPPED_MOTOR = 763,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_LOAD_CELL_MOTION_FAILED = 764,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_X_FAILED = 765,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Y_FAILED = 766,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_FAILED = 767,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_X_AXIS_HALT_DETECTED = 768,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Y_AXIS_HALT_DETECTED = 769,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_AXIS_HALT_DETECTED = 770,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_X_AXIS_OVER_CURRENT_DETECTED = 771,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Y_AXIS_OVER_CURRENT_DETECTED = 772,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_AXIS_OVER_CURRENT_DETECTED = 773,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_X_AXIS_THERMAL_SHUTDOWN_DETECTED = 774,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Y_AXIS_THERMAL_SHUTDOWN_DETECTED = 775,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_AXIS_THERMAL_SHUTDOWN_DETECTED = 776,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_X_AXIS_CSPIN_RESET_DETECTED = 777,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Y_AXIS_CSPIN_RESET_DETECTED = 778,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_AXIS_Z_AXIS_CSPIN_RESET_DETECTED = 779,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_UNKNOWN = 780,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_TIMEOUT_WAITING_FOR_PISTON_PUMP = 781,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_TIMEOUT_WAITING_FOR_ROTATOR_VALVE = 782,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_ROTATOR_VALVE_COMS = 783,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_PISTON_PUMP_1 = 784,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_PISTON_PUMP_2 = 785,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_FULL_FLUSH_FLOW_CELL_FAILED = 786,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_POST_READ_FLUSH_ERROR = 787,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_FILL_PUMPS_FAILED = 788,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_EMPTY_PUMPS_FAILED = 789,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_ROTOR_VALVE_WRONG_POS = 790,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_IN_ERROR_STATE = 791,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_BAD_CHEMISTRY = 792,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_INIT_FLUIDICS_ERROR = 793,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_ROUTINES_BUSY = 794,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_DR_FLUIDICS_ROUTINES_OIL_TANK_FILL_ERROR = 795,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MASTER_STAGE_TIMEDOUT = 796,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MASTER_PID_TIMEDOUT = 797,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MASTER_PID_UNSETTLED = 798,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR_DR_MASTER_WAIT_FOR_DATA_UPLOAD_TIMEDOUT = 799,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InstrumentErrorCodesCount = 800,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownSubmoduleError = 1499,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE1_STAGED_UNEXPECTEDLY_IN_INBOX = 282,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE2_STAGED_UNEXPECTEDLY_IN_INBOX = 283,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE3_STAGED_UNEXPECTEDLY_IN_INBOX = 284,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE4_STAGED_UNEXPECTEDLY_IN_INBOX = 285,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE5_STAGED_UNEXPECTEDLY_IN_INBOX = 286,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE1_LEFT_UNEXPECTEDLY_IN_OUTBOX = 334,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE2_LEFT_UNEXPECTEDLY_IN_OUTBOX = 335,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE3_LEFT_UNEXPECTEDLY_IN_OUTBOX = 336,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE4_LEFT_UNEXPECTEDLY_IN_OUTBOX = 337,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RUN_PLATE5_LEFT_UNEXPECTEDLY_IN_OUTBOX = 338,
    }
}
