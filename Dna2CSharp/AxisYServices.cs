/// <summary>
/// Service ids are 0, 1, 6 and 7, with MAX_ENUM_ID repeating the highest, 7.
/// </summary>
public enum AxisYServices
{
GenericMotorBoard = 0,
Axis = 1,
SentinelSvc = 6,
GlobalSvc = 7,
MAX_ENUM_ID = 7,
}
