/// <summary>
/// Eight edge ids are numbered 0 to 7 by position, and MAX_ENUM_ID repeats 7.
/// </summary>
public enum CalibrationEdge
{
ENEdge,
ESEdge,
WNEdge,
WSEdge,
NEEdge,
NSEdge,
SEEdge,
SWEdge,
MAX_ENUM_ID = SWEdge,
}
