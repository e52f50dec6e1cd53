/*
 * Numbers detector events 0 to 24 in ordinal alphabetical name order: acquisition and upload
 * completion, data-connection errors and state changes, FPGA validity failures and invalid data.
 */
namespace Dna2CSharp
{
    public enum DetectorServiceEvents : int
    {
        AbnormalDataWriteSize = 0,
        AcquisitionDone = 1,
        AllDataUploaded = 2,
        CommunicationToSignalProcDown = 3,
        DataChunkSendTimeout = 4,
        DataConnectionErrConnRefused = 5,
        DataConnectionErrInProgress = 6,
        DataConnectionErrNetworkUnreachable = 7,
        DataConnectionErrTimedOut = 8,
        /// <summary>
        /// Ordinal order puts the specific DataConnectionErr codes (5 to 8) before the general
        /// DataConnectionError (9), since 'T' sorts before 'o'.
        /// </summary>
        DataConnectionError = 9,
        DataConnectionEstablished = 10,
        DataConnectionFailedRetries = 11,
        DataConnectionForcedDisconnection = 12,
        DataConnectionLost = 13,
        DataConnectionLostDuringWrite = 14,
        DataConnectionNotReady = 15,
        DataConnectionSendTimeout = 16,
        DisconnectionFailure = 17,
        FpgaDramValidityCheckFailure = 18,
        FpgaValidityCheckFailure = 19,
        InvalidDataHeaderInformation = 20,
        InvalidMultiBlobData = 21,
        InvalidPlateBlobData = 22,
        InvalidWellBlobData = 23,
        SecondDataConnectionAttemptDetected = 24,
        
    }
}
