/*
 * Numbers TCLC events 0 to 31 in ordinal alphabetical name order, covering lid, run, protocol
 * download, communication and error reports.
 */
namespace Dna2CSharp
{
    public enum TCLCServiceEvents : int
    {
        BadProtocol = 0,
        CommunicationToTcCtrlBroken = 1,
        CommunicationToTcCtrlTimedout = 2,
        LidClosed = 3,
        LidOpened = 4,
        OperationNotAllowed = 5,
        ProtocolDownloadFailed = 6,
        ProtocolDownloaded = 7,
        RunAborted = 8,
        TcBusy = 9,
        TcCommunicationBroken = 10,
        TcCommunicationResumed = 11,
        TcCommunicationStarted = 12,
        TcCommunicationSuspended = 13,
        TcError = 14,
        TcInCalibrationMode = 15,
        TcInError = 16,
        /// <summary>
        /// The seven TcLid events (17 to 23) mirror TcLidErrors_e's seven codes in a different
        /// order, so no offset maps between them: AxisTimeout is 0 there, but TcLidAxisTimeout is
        /// 23 here.
        /// </summary>
        TcLidAdcEncoderCountDoNotMatchCSpin = 17,
        TcLidAdcKillSwitchStoppedMotor = 18,
        TcLidAdcNotEnoughAdcRangeToMakeMove = 19,
        TcLidAdcPositioningAbortedAdcChanged = 20,
        TcLidAxisEncoderCountDoNotMatchCspin = 21,
        TcLidAxisFataled = 22,
        TcLidAxisTimeout = 23,
        TcLinkError = 24,
        TcMainError = 25,
        TcMainWarning = 26,
        TcReady = 27,
        TcRunCompleted = 28,
        TcRunFailed = 29,
        TcRunStarted = 30,
        TcStatusChanged = 31,

    }
}
