/// <summary>
/// A is 0 and B is 1.
/// </summary>
public enum CanChannel // UL_CAN_AX_XXX and UL_CAN_BX_XXX
{
A,
B,
}
