/*
 * Two callback signatures that take no arguments and return nothing.
 */
namespace Dna2Components.DR {
    public delegate void DataAcceptedDelegate();
    public delegate void QuitDelegate();
}
