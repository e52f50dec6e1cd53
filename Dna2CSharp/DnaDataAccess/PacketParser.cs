/*
 * Wraps a native packet parser object behind a disposable managed handle, forwarding every method
 * and property to a matching Dna2PINVOKE entry point with swigCPtr as the target. After each call,
 * ThrowIfPending turns any error held on the native side into a managed exception. A caller
 * creates a parser, passes a buffer to one of the Parse overloads, and then reads the header
 * values, flags and message structures from the same native object. All parsed state lives
 * natively; the managed object holds only the handle and an ownership flag, and Dispose or the
 * finalizer releases an owned native object at most once.
 */
using System;

using DnaDataAccess.SwigInterface;

namespace DnaDataAccess
{
    /// <summary>
    /// Instances made with the public constructor own their native object. Instances made through
    /// the internal constructor with cMemoryOwn false only view a native object held elsewhere and
    /// never delete it.
    /// </summary>
    public class PacketParser : global::System.IDisposable
    {
        /// <summary>
        /// Pairs the native pointer with this wrapper, so the wrapper stays reachable, and its
        /// finalizer cannot run, while a Dna2PINVOKE call holding the HandleRef is still in
        /// progress. It is replaced by a zero handle once the object is disposed.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True only while this wrapper is responsible for deleting the native object. It is
        /// cleared before the delete call, so a repeated Dispose cannot delete the object twice.
        /// </summary>
        private bool swigCMemOwnBase;

        /// <summary>
        /// Used by the public constructor and by code that already holds a native pointer. cPtr is
        /// stored as given, with no check for zero.
        /// </summary>
        internal PacketParser(global::System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwnBase = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Static, so it accepts null: a null wrapper maps to a zero handle. This lets setters such
        /// as Packet or DiscoveryMsg pass null straight through to the native call instead of
        /// failing here with a NullReferenceException.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(PacketParser obj)
        {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. It goes
        /// through the same release path as Dispose.
        /// </summary>
        ~PacketParser()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock stops an explicit Dispose and the finalizer, or two Dispose calls on different
        /// threads, from both seeing a non-zero handle and deleting the native object twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                // After the first successful pass the handle is zero, so every later call falls
                // through and does nothing.
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    // A non-owning wrapper skips the delete and only drops its handle, leaving the
                    // native object to its owner.
                    if (swigCMemOwnBase)
                    {
                        swigCMemOwnBase = false;
                        Dna2PINVOKE.delete_PacketParser(swigCPtr);
                    }
                    // Applies to owners and non-owners alike. Any member called after this passes
                    // a zero handle to the native side.
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Creates a new native parser and takes ownership of it, so this wrapper must be disposed,
        /// or left to the finalizer, to free it.
        /// </summary>
        public PacketParser() : this(Dna2PINVOKE.new_PacketParser(), true)
        {
        }

        /// <summary>
        /// Errors raised on the native side are held as pending and re-raised here. Each native
        /// call in this class is followed by this check, which has to come after the call and
        /// before its result is handed back.
        /// </summary>
        private static void ThrowIfPending()
        {
            if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The VectorByte's HandleRef keeps data reachable for the length of the native call. Parse
        /// returns nothing; afterwards the flag, id and message-struct properties read the native
        /// object's fields.
        /// </summary>
        public void Parse(VectorByte data, bool isRawPacket)
        {
            Dna2PINVOKE.PacketParser_Parse__SWIG_0(swigCPtr, VectorByte.getCPtr(data), isRawPacket);
            ThrowIfPending();
        }

        /// <summary>
        /// Overload taking a separate ushort id, 0 to 65535, alongside a VectorChar buffer instead
        /// of a VectorByte.
        /// </summary>
        public void Parse(ushort id, VectorChar ptrPacket, bool isRawPacket)
        {
            Dna2PINVOKE.PacketParser_Parse__SWIG_1(swigCPtr, id, VectorChar.getCPtr(ptrPacket), isRawPacket);
            ThrowIfPending();
        }

        /// <summary>
        /// The native string is already converted when the pending check runs, but it is returned
        /// only if no exception was pending.
        /// </summary>
        public string ToStringS()
        {
            string ret = Dna2PINVOKE.PacketParser_ToStringS(swigCPtr);
            ThrowIfPending();
            return ret;
        }

        /// <summary>
        /// Obtained from a native method rather than a field read, unlike the MessageType property.
        /// The int result is cast to MessageTypes with no range check, so a value with no named
        /// member comes back as an unnamed enum value rather than throwing.
        /// </summary>
        public MessageTypes StandardMessageType()
        {
            MessageTypes ret = (MessageTypes)Dna2PINVOKE.PacketParser_StandardMessageType(swigCPtr);
            ThrowIfPending();
            return ret;
        }

        /// <summary>
        /// The setter passes the value's handle, or a zero handle for null. The getter returns a
        /// non-owning view of the native field, so disposing it never frees the parser's buffer.
        /// </summary>
        public VectorByte Packet
        {
            set
            {
                Dna2PINVOKE.PacketParser_Packet_set(swigCPtr, VectorByte.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_Packet_get(swigCPtr);
                // A zero native pointer becomes null rather than a wrapper around nothing. Callers
                // must check for null before using the result.
                VectorByte ret = (cPtr == global::System.IntPtr.Zero) ? null : new VectorByte(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// ushort, so values run from 0 to 65535. A caller holding an int must cast it, and in an
        /// unchecked context (ushort)65537 arrives as 1.
        /// </summary>
        public ushort BusId
        {
            set
            {
                Dna2PINVOKE.PacketParser_BusId_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                ushort ret = Dna2PINVOKE.PacketParser_BusId_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Like the other field getters, this one wraps the returned pointer without ownership, so
        /// the returned VectorChar is only valid while this parser is alive and not disposed.
        /// </summary>
        public VectorChar PtrPacket
        {
            // A null value reaches the native setter as a zero handle through VectorChar.getCPtr.
            set
            {
                Dna2PINVOKE.PacketParser_PtrPacket_set(swigCPtr, VectorChar.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_PtrPacket_get(swigCPtr);
                VectorChar ret = (cPtr == global::System.IntPtr.Zero) ? null : new VectorChar(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Each bool property from here on reads or writes one separate native field. Nothing in
        /// this class ties one flag to another.
        /// </summary>
        public bool IsEvent
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsEvent_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                // The native read happens before ThrowIfPending, so if an exception is pending,
                // the value already read is discarded and the exception is thrown instead.
                bool ret = Dna2PINVOKE.PacketParser_IsEvent_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsEventMulti
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsEventMulti_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsEventMulti_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsErrorMulti
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsErrorMulti_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsErrorMulti_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsError
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsError_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsError_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsCommand
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsCommand_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsCommand_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsCommandConfig
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsCommandConfig_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsCommandConfig_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsCommandMulti
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsCommandMulti_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsCommandMulti_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsResponse
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsResponse_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsResponse_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsResponseMulti
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsResponseMulti_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsResponseMulti_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsResponseDiscovery
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsResponseDiscovery_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsResponseDiscovery_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsRequestDiscovery
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsRequestDiscovery_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsRequestDiscovery_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Like the other flags, the caller can set this directly, so it shows whatever the native
        /// field currently holds, whether that came from Parse or from a setter.
        /// </summary>
        public bool IsLastPacket
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsLastPacket_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsLastPacket_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsBulk
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsBulk_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsBulk_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsBulkTransferReverse
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsBulkTransferReverse_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsBulkTransferReverse_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsBulkTransfer
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsBulkTransfer_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsBulkTransfer_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsLog
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsLog_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsLog_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public bool IsLogQp
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsLogQp_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsLogQp_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Stored natively as an int. The setter casts the enum to int and the getter casts it back
        /// unchecked, so an int with no named MessageTypes member passes through unchanged in both
        /// directions.
        /// </summary>
        public MessageTypes MessageType
        {
            set
            {
                Dna2PINVOKE.PacketParser_MessageType_set(swigCPtr, (int)value);
                ThrowIfPending();
            }
            get
            {
                MessageTypes ret = (MessageTypes)Dna2PINVOKE.PacketParser_MessageType_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Same int round trip as MessageType, using NodeIds.
        /// </summary>
        public NodeIds NodeId
        {
            set
            {
                Dna2PINVOKE.PacketParser_NodeId_set(swigCPtr, (int)value);
                ThrowIfPending();
            }
            get
            {
                NodeIds ret = (NodeIds)Dna2PINVOKE.PacketParser_NodeId_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// byte, 0 to 255. An unchecked (byte)256 gives 0, so a counter kept in a wider type wraps
        /// to zero when assigned here.
        /// </summary>
        public byte TransactionId
        {
            set
            {
                Dna2PINVOKE.PacketParser_TransactionId_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                byte ret = Dna2PINVOKE.PacketParser_TransactionId_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Also a byte: unchecked, (byte)257 is stored as 1.
        /// </summary>
        public byte PacketNumber
        {
            set
            {
                Dna2PINVOKE.PacketParser_PacketNumber_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                byte ret = Dna2PINVOKE.PacketParser_PacketNumber_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public byte CommandId
        {
            set
            {
                Dna2PINVOKE.PacketParser_CommandId_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                byte ret = Dna2PINVOKE.PacketParser_CommandId_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        public byte ServiceId
        {
            set
            {
                Dna2PINVOKE.PacketParser_ServiceId_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                byte ret = Dna2PINVOKE.PacketParser_ServiceId_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Same unchecked int round trip as MessageType, using ServiceTypes.
        /// </summary>
        public ServiceTypes ServiceType
        {
            set
            {
                Dna2PINVOKE.PacketParser_ServiceType_set(swigCPtr, (int)value);
                ThrowIfPending();
            }
            get
            {
                ServiceTypes ret = (ServiceTypes)Dna2PINVOKE.PacketParser_ServiceType_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// The message-struct properties from here on share one pattern. The getter wraps the
        /// native address without ownership and returns null when it is zero. The setter passes the
        /// value's handle, or a zero handle for null.
        /// </summary>
        public DiscoveryMsgStruct DiscoveryMsg
        {
            set
            {
                Dna2PINVOKE.PacketParser_DiscoveryMsg_set(swigCPtr, DiscoveryMsgStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_DiscoveryMsg_get(swigCPtr);
                // Built with cMemoryOwn false, so disposing or finalizing the returned wrapper
                // never deletes the native memory it points to.
                DiscoveryMsgStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new DiscoveryMsgStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        public EvtErrLogMessageStruct EvtErrLogMsg
        {
            set
            {
                Dna2PINVOKE.PacketParser_EvtErrLogMsg_set(swigCPtr, EvtErrLogMessageStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_EvtErrLogMsg_get(swigCPtr);
                EvtErrLogMessageStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new EvtErrLogMessageStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        public CmdMessageStruct CmdMsg
        {
            set
            {
                Dna2PINVOKE.PacketParser_CmdMsg_set(swigCPtr, CmdMessageStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_CmdMsg_get(swigCPtr);
                CmdMessageStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new CmdMessageStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Follows the DiscoveryMsg pattern. The returned CmdMessageRawStruct is a separate
        /// non-owning wrapper on each read.
        /// </summary>
        public CmdMessageRawStruct CmdMsgRaw
        {
            set
            {
                Dna2PINVOKE.PacketParser_CmdMsgRaw_set(swigCPtr, CmdMessageRawStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_CmdMsgRaw_get(swigCPtr);
                CmdMessageRawStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new CmdMessageRawStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        public CmdCfgMessageStruct CmdCfgMsg
        {
            set
            {
                Dna2PINVOKE.PacketParser_CmdCfgMsg_set(swigCPtr, CmdCfgMessageStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_CmdCfgMsg_get(swigCPtr);
                CmdCfgMessageStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new CmdCfgMessageStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        public CmdCfgMessageRawStruct CmdCfgMsgRaw
        {
            set
            {
                Dna2PINVOKE.PacketParser_CmdCfgMsgRaw_set(swigCPtr, CmdCfgMessageRawStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_CmdCfgMsgRaw_get(swigCPtr);
                CmdCfgMessageRawStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new CmdCfgMessageRawStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        public CmdMessageMultiStruct CmdMsgMulti
        {
            set
            {
                Dna2PINVOKE.PacketParser_CmdMsgMulti_set(swigCPtr, CmdMessageMultiStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_CmdMsgMulti_get(swigCPtr);
                CmdMessageMultiStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new CmdMessageMultiStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Same pattern. Each get creates a new wrapper, so two reads give two distinct managed
        /// objects over the same native address.
        /// </summary>
        public CmdMessageMultiLastStruct CmdMsgMultiLast
        {
            set
            {
                Dna2PINVOKE.PacketParser_CmdMsgMultiLast_set(swigCPtr, CmdMessageMultiLastStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_CmdMsgMultiLast_get(swigCPtr);
                CmdMessageMultiLastStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new CmdMessageMultiLastStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Same pattern for the QpLog structure: null in, zero handle out; zero pointer in, null
        /// out.
        /// </summary>
        public QpLogStruct QpLog
        {
            set
            {
                Dna2PINVOKE.PacketParser_QpLog_set(swigCPtr, QpLogStruct.getCPtr(value));
                ThrowIfPending();
            }
            get
            {
                global::System.IntPtr cPtr = Dna2PINVOKE.PacketParser_QpLog_get(swigCPtr);
                QpLogStruct ret = (cPtr == global::System.IntPtr.Zero) ? null : new QpLogStruct(cPtr, false);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// byte, 0 to 255, handled like TransactionId.
        /// </summary>
        public byte PropertyId
        {
            set
            {
                Dna2PINVOKE.PacketParser_PropertyId_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                byte ret = Dna2PINVOKE.PacketParser_PropertyId_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// A native field separate from the isRawPacket argument passed to Parse. Nothing in this
        /// class copies the argument into this field.
        /// </summary>
        public bool IsRawPacket
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsRawPacket_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsRawPacket_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }

        /// <summary>
        /// Writable from managed code like every other flag, so a caller can overwrite the native
        /// value at any time.
        /// </summary>
        public bool IsValid
        {
            set
            {
                Dna2PINVOKE.PacketParser_IsValid_set(swigCPtr, value);
                ThrowIfPending();
            }
            get
            {
                bool ret = Dna2PINVOKE.PacketParser_IsValid_get(swigCPtr);
                ThrowIfPending();
                return ret;
            }
        }
    }
}
