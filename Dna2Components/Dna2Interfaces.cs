/*
 * Four interface kinds, numbered 0 to 3 in declaration order.
 */
namespace Dna2Components
{
    public enum Dna2Interfaces
    {
        Komodo,
        Network,
        Rs232,
        Rs232Async,
    }
}
