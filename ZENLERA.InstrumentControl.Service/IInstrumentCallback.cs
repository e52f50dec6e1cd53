/*
 * Every operation is a one-way WCF callback that the instrument control service can push to a
 * connected client: bottle, door, status, timing and error changes, plate and slot events, thermal
 * readbacks, calibration bytes and file paths. Because each operation is marked IsOneWay, the
 * service does not wait for the client to handle the message, and nothing the client does in a
 * handler, including throwing, gets reported back to the sender. IInstrumentControlService names
 * this interface as its CallbackContract, so a client must implement it to open a session with
 * that service.
 */
using Instrument;
using System.Collections.Generic;
using System.ServiceModel;

namespace ZENLERA.InstrumentControl.Service
{
    /// <summary>
    /// Adding, removing or changing an operation here changes the wire contract, so the service and
    /// every client must be rebuilt against the same definition.
    /// </summary>
    public interface IInstrumentCallback
    {
        [OperationContract(IsOneWay = true)]
        void BottleUpdate(BottleTags bottleTags);

        [OperationContract(IsOneWay = true)]
        void BottlesMisplaced(BottleTags bottleTags);

        [OperationContract(IsOneWay = true)]
        void DGStatusUpdate(DGStatus status);

        /// <summary>
        /// The remaining time is a plain whole-second count; the contract sets no lower bound on
        /// it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DgTimingStatusUpdate(int remainingSeconds);

        [OperationContract(IsOneWay = true)]
        void DoorStatusUpdate(DoorStatus status);

        [OperationContract(IsOneWay = true)]
        void DRStatusUpdate(DRStatus status);

        [OperationContract(IsOneWay = true)]
        void DrTimingStatusUpdate(int remainingSeconds);

        [OperationContract(IsOneWay = true)]
        void HandlerStatusUpdate(HandlerStatus status);

        /// <summary>
        /// An error is reported with both a type and a code, while a clear carries only the code,
        /// so a client that pairs clears with earlier errors has to match them by code.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void InstrumentHadError(InstrumentErrorType type, InstrumentErrorCodes code);

        [OperationContract(IsOneWay = true)]
        void InstrumentClearedError(InstrumentErrorCodes code);

        [OperationContract(IsOneWay = true)]
        void InstrumentStatusUpdate(InstrumentStatus status);

        [OperationContract(IsOneWay = true)]
        void NewPlateInserted(Slots insertedSlot);

        [OperationContract(IsOneWay = true)]
        void NewPlateScanned(PlateRfidTag plateTag, Slots assignedSlot);

        [OperationContract(IsOneWay = true)]
        void PlateStatusUpdate(Slots slotnum, PlateStatus status);

        [OperationContract(IsOneWay = true)]
        void PowerButtonPushed();

        [OperationContract(IsOneWay = true)]
        void PriorityUpdate(List<int> priorityList);

        [OperationContract(IsOneWay = true)]
        void RFIDStatusUpdate(RFIDStatus status);

        [OperationContract(IsOneWay = true)]
        void SlotStatusUpdate(Slots slot, SlotLifecycleStatus status);

        /// <summary>
        /// All eight readback values travel in one message. WCF builds the message elements from
        /// the parameter names, so renaming one (LidTemp, evnum and the rest) breaks compatibility
        /// with peers built from the old definition.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TcReadbackUpdate(float time, float sampletemp, float LidTemp, float load, float encoder, ushort evnum, ushort step, ushort cycle);

        [OperationContract(IsOneWay = true)]
        void TCStatusUpdate(TCStatus status);

        [OperationContract(IsOneWay = true)]
        void TcTimingDelayStatusUpdate(int remainingSeconds);

        [OperationContract(IsOneWay = true)]
        void TcTimingStatusUpdate(int remainingSeconds);

        [OperationContract(IsOneWay = true)]
        void BottleVolumeUpdate(BottleVolumes bottleVolumes);

        [OperationContract(IsOneWay = true)]
        void WellStatusUpdate(Slots slot, byte wellNum, WellStatus wellStatus);

        [OperationContract(IsOneWay = true)]
        void NewPlateSlotAvailability(SlotAvailability availability);

        /// <summary>
        /// Calibration data is passed as raw bytes and is not interpreted by the contract itself.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void CurrentCalInfo(byte[] calInfo);

        /// <summary>
        /// This delivers the status of every slot at once as an array, where SlotStatusUpdate
        /// delivers one slot.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SlotStatusSummary(SlotLifecycleStatus[] slotStatuses);

        [OperationContract(IsOneWay = true)]
        void ReserveVolumesConsumableStatus(ConsumableStatus consumableStatus);

        [OperationContract(IsOneWay = true)]
        void QLBFileIsReadyForProcessing(string qlb_file_fullpath);

        [OperationContract(IsOneWay = true)]
        void PlateDoneFromSignalProcessing(string ripFolderPath);

        [OperationContract(IsOneWay = true)]
        void PlateTimingStatusUpdate(Slots slot, int remainingSeconds);
    }
}
