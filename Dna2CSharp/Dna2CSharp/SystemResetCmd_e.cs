/*
 * Reset commands with explicit, non-contiguous values, where CMD_RESET_NONE is zero.
 */
namespace Dna2CSharp
{
    public enum SystemResetCmd_e : int
    {
        CMD_RESET_NONE = 0,
        CMD_SYSTEM_RESET_KEY = 69,
        CMD_RESET_INTO_BOOT = 7,
    }
}
