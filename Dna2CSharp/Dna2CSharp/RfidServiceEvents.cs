/*
 * RFID events 0 to 7 in alphabetical name order: errors, retries, tag changes, tag validity
 * results and write completion.
 */
namespace Dna2CSharp
{
    public enum RfidServiceEvents : int
    {
        RfidErrorWithPayload = 0,
        RfidNoValidTagTagError = 1,
        RfidReaderLayerError = 2,
        RfidRetryWithPayload = 3,
        RfidTagChanged = 4,
        RfidValidTagNoTagFound = 5,
        RfidValidTagTagError = 6,
        RfidWriteComplete = 7,
    }
}
