/*
 * The request side of a duplex WCF contract that clients call to connect to the instrument, query
 * its state, control the doors, manage plates and reservations, and subscribe to events that
 * arrive through IInstrumentCallback. A session is required, so each client gets its own channel,
 * which the service can use to call back. Operations marked one-way return as soon as the message
 * is sent. The others block the caller until the service replies, which also lets faults reach the
 * caller.
 */
using Instrument;
using System.Collections.Generic;
using System.ServiceModel;

namespace ZENLERA.InstrumentControl.Service
{
    /// <summary>
    /// SessionMode.Required means the contract only works over a binding that supports sessions,
    /// and a duplex callback needs one anyway.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IInstrumentCallback), SessionMode = SessionMode.Required)]
    public interface IInstrumentControlService
    {
        [OperationContract]
        bool IsAlive();

        [OperationContract(IsOneWay = true)]
        void AbortPlate(Slots slot);

        [OperationContract(IsOneWay = true)]
        void AddPlate(PlateInfo plate);

        [OperationContract(IsOneWay = true)]
        void CancelNewPlate(Slots slot);

        [OperationContract]
        bool Connect();

        /// <summary>
        /// WCF does not allow two operations with the same name in one contract, so each Connect
        /// overload gets its own Name. Clients see these names on the wire, so changing one breaks
        /// existing clients.
        /// </summary>
        [OperationContract(Name = "ConnectComPort")]
        bool Connect(string comport);

        [OperationContract(Name = "ConnectComPortNum")]
        bool Connect(string comport, ushort portnum);

        [OperationContract(Name = "ConnectComPortNumCheckDataConnection")]
        bool Connect(string comport, ushort portnum, bool checkDataConnection);

        [OperationContract]
        bool ConnectDefault();

        [OperationContract(IsOneWay = true)]
        void EntryDoorControl(DoorControl state);

        [OperationContract(IsOneWay = true)]
        void ExitDoorControl(DoorControl state);

        /// <summary>
        /// This has no return value but is not one-way, so the caller still waits until the service
        /// finishes the call.
        /// </summary>
        [OperationContract]
        void GetCalInfo();

        [OperationContract]
        DGStatus GetDGStatus();

        [OperationContract]
        DRStatus GetDRStatus();

        [OperationContract]
        HandlerStatus GetHandlerStatus();

        [OperationContract]
        InstrumentErrorType GetInstrumentErrorType();

        [OperationContract]
        InstrumentErrorCodes GetInstrumentErrorCode();

        [OperationContract]
        InstrumentInfo GetInstrumentInfo();

        [OperationContract]
        InstrumentStatus GetInstrumentStatus();

        [OperationContract]
        string GetInstrumentVersion();

        [OperationContract]
        RFIDStatus GetRFIDStatus();

        /// <summary>
        /// Like GetCalInfo, this blocks until the service replies, even though the reply carries no
        /// data.
        /// </summary>
        [OperationContract]
        void GetSlotStatus();

        [OperationContract]
        TCStatus GetTcStatus();

        [OperationContract(IsOneWay = true)]
        void GoToStandby();

        [OperationContract]
        void NewPlate();

        /// <summary>
        /// Being two-way, a fault thrown by the service while reserving volumes reaches the caller;
        /// UnreserveVolumes, being one-way, gives no such feedback.
        /// </summary>
        [OperationContract]
        void ReserveVolumes(int EGChips, int ProbesChips, int EGWells, int ProbeWells, Slots slot);

        [OperationContract(IsOneWay = true)]
        void UnreserveVolumes();

        [OperationContract(IsOneWay = true)]
        void SetCalInfo(byte[] calInfo);

        [OperationContract(IsOneWay = true)]
        void SetPriority(List<int> priorityList);

        [OperationContract]
        uint GetMajorVersion();

        [OperationContract]
        uint GetMinorVersion();

        /// <summary>
        /// Subscribing is one-way, so the caller receives no confirmation that the subscription
        /// took effect.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SubscribeToCallbacks();

        [OperationContract(IsOneWay = true)]
        void UnsubscribeFromCallbacks();

        [OperationContract]
        bool IsSimulatedInstrument();
    }
}
