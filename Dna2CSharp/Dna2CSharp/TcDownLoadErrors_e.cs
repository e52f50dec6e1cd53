/*
 * Protocol download error codes, where 0 means no error.
 */
namespace Dna2CSharp
{
    public enum TcDownLoadErrors_e : int
    {
        NoError= 0,
        MessageLength= 1,
        LinkStatus= 2,
        FunctionId = 3,
        Timeout = 4,
    }
}
