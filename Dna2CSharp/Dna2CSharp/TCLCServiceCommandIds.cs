/*
 * TCLC commands 0 to 7 for runs, lid, initialization, communication state, clock and status, then
 * config access at 8 and 9.
 */
namespace Dna2CSharp
{
    public  enum TCLCServiceCommandIds : int
    {
        StartRun = 0,
        StopRun = 1,
        OpenLid = 2,
        CloseLid = 3,
        InitTc = 4,
        GetCommunicationState = 5,
        SetDateTime = 6,
        ReadTcStatus = 7,
        ConfigGet = 8,
        ConfigSet = 9,
        UNKNOWN_ID = 255,
    }
}
