/// <summary>
/// Holds no error codes; MAX_ENUM_ID is its only member and is 0.
/// </summary>
public enum AxisErrors
{
MAX_ENUM_ID = 0,
}
