/*
 * Numbers detector commands 0 to 14: version and counter queries, source, channel and
 * processing-mode setup, acquisition start, stop and abort, and raw-data connection setup, then
 * config access.
 */
namespace Dna2CSharp
{
    public enum DetectorServiceCommandIds : int
    {
        GetFPGAVersion = 0,
        SetDataSource = 1,
        StartAcquisition = 2,
        StopAcquisition = 3,
        SetChannelConfiguration = 4,
        GetAdcSampleCount = 5,
        SetDataProcessingMode = 6,
        GetBuildVersion = 7,
        GetAxiStreamTxnCounter = 8,
        GetDmaTxnCounter = 9,
        GetCommunicationStatus = 10,
        SetTagValue = 11,
        AbortAcquisition = 12,
        SetRawDataReceiverAddress = 13,
        TestDataConnection = 14,
        ConfigGet = 15,
        ConfigSet = 16,
        UNKNOWN_ID = 255,
    }
}
