/*
 * Link states 0 to 6, from NotEstablished through errors, timeout, breakage and suspension to
 * calibration mode.
 */
namespace Dna2CSharp
{
    public  enum CommunicationState_e : int
    {
        NotEstablished = 0,
        Established = 1,
        LinkError = 2,
        Timedout = 3,
        Broken = 4,
        Suspended = 5,
        InCalibrationMode = 6,
        
    }
}
