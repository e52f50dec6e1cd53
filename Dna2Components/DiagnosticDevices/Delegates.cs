/*
 * Callback signatures: three pass a power reading as a double, and two take no arguments at all.
 */
namespace Dna2Components.DiagnosticDevices
{
    public delegate void AcceptedPowerDelegate(double power);
    public delegate void CurrentMaxPowerDelegate(double power);
    public delegate void CurrentPowerDelegate(double power);
    public delegate void LedAlignmentDoneDelegate();
    public delegate void LedAlignmentResetDelegate();
}
