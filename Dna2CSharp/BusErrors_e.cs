/// <summary>
/// Values must match the firmware header one for one.
/// </summary>
public enum BusErrors_e // this is an exact copy of the enum in can_errors.h
{
CAN_ERROR_NONE = 0,
CAN_ERROR_EWG = 1,
CAN_ERROR_EPV = 2,
CAN_ERROR_BOF = 3,
CAN_ERROR_STF = 4,
CAN_ERROR_FOR = 5,
CAN_ERROR_ACK = 6,
CAN_ERROR_BR = 7,
CAN_ERROR_BD = 8,
CAN_ERROR_CRC = 9,
NODE_MISSING = 10,
MESSAGE_FAILED = 11,
MESSAGE_RECIEVED = 12,
MESSAGE_SENT = 13,
MAX_ENUM_ID = MESSAGE_SENT,
}
