/*
 * Proxy system status: not discovered (0), OK (1) or error (2).
 */
namespace Dna2CSharp
{
    public enum ProxyStatus_e : int
    {
        STATUS_SYSTEM_NOT_DISCOVERED    = 0,
        STATUS_SYSTEM_OK                = 1,
        STATUS_SYSTEM_ERROR             = 2
    }
}
