/// <summary>
/// Eleven parameter type codes are numbered 0 to 10 by position; there is no MAX_ENUM_ID member.
/// </summary>
public enum CommandsParameterTypes
{
UINT8,
UINT16,
UINT32,
INT8,
INT16,
INT32,
FLOAT,
DOUBLE,
ENUM8,
ENUM16,
ENUM32,
}
