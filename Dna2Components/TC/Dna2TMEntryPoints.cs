using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace Dna2Components.TC
{
    /// <summary>
    /// The Dna2TMEntryPoints class provides Unmanaged code entry points for the DNA2
    /// thermal module.
    /// </summary>
    class Dna2TMEntryPoints
    {

        //     The name of the DLL that contains all of the unmanaged code of the DNA2 library.
        public const string c_TMAPIDLLName = "TMAPI.dll";

        // The currently supported baud rate is 115,200 bps kbs, although this may change
        // in future firmware upgrades
        public const int c_BaudRate = 115200;

        //     The type of status return code from the DNA2 machine
        public enum DNA2_TM_STAT
        {
            //status code
            TM_STAT_LINK_RSLT_OK = 0x0,
            /// <summary>
            /// This has the same value as TM_STAT_LINK_RSLT_OK, so converting 0 back to a name may
            /// print either one; comparisons are unaffected.
            /// </summary>
            TM_STAT_OK = 0x0,
            //Encountered parameter whose value is out of range
            TM_STAT_PARAM_OUT_OF_RANGE = 0x1,
            //return value is out of range
            TM_STAT_RET_VALUE_OUT_OF_RANGE = 0x2,
            /// <summary>
            /// Codes 0x3 to 0x22 must match the numbers returned by the native library. Never
            /// renumber them; add new codes only at the end.
            /// </summary>
            TM_STAT_STEPPER_MOTOR_OR_HOME_SENSOR_ERR = 0x3,
            TM_STAT_THUMB_DRIVE_NOT_PRESENT_OR_PORT_NOT_WORKING = 0x4,
            TM_STAT_I2C_COMM_ERROR = 0x5,
            TM_STAT_FTDI_SERIAL_NO_WRITE_ERROR = 0x6,
            TM_STAT_FW_FILE_DATA_CRC_ERROR = 0x7,
            TM_STAT_MAIN_FW_KEY_ERASE_ERROR = 0x8,
            TM_STAT_FW_UPGRADE_ERROR = 0x9,
            TM_STAT_FUNC_NOT_COMPLETE = 0xA,
            TM_STAT_T100_NOT_FOUND = 0xB,
            /// <summary>
            /// Also used in managed code when the device search succeeds but reports no devices.
            /// </summary>
            TM_STAT_NO_CONNECTION = 0xC,
            //Some kind of communication failure occurred.
            TM_STAT_LINKFAILURE = 0xD,
            //Found a null pointer unexpectedly
            TM_STAT_NULL_PTR = 0xE,
            //Function is not allowed in current mode
            TM_STAT_OP_NOT_ALLOWED = 0xF,
            //Function has not been implemented
            TM_STAT_NOT_IMPLEMENTED = 0x10,
            //MemForprotocol downloading error out of memory
            TM_STAT_MEMORY_ERROR = 0x11,
            //Main firmware version not support this function
            TM_STAT_FW_VER_NO_SUPPORT = 0x12,
            /// <summary>
            /// Kept so the numbers that follow stay unchanged.
            /// </summary>
            TM_STAT_OBSOLETE = 0x13,
            //not unknown FW error
            TM_STAT_UNKNOWN_FW_ERROR = 0x14,
            //bad data received
            TM_STAT_BAD_DATA = 0x15,
            //value passed is not a recognized slave parameter
            TM_STAT_UNKNOWN_SLAVE_PARAM_CODE = 0x16,
            //unknow item code
            TM_STAT_UNKOWN_ITEM_CODE = 0x17,
            //size of an allocated buffer doesn't match the size expected
            TM_STAT_BUFFERSIZE_MISMATCH = 0x18,
            //variable isn't the type required
            TM_STAT_ITEM_TYPE_MISMATCH = 0x19,
            //history file has been corrupted 
            TM_STAT_BAD_HISTORY_DATA = 0x1A,
            //index is beyond range of data available
            TM_STAT_INDEX_EXCEEDS_DATA = 0x1B,
            //size data exceeds the file buffer allocation
            TM_STAT_DATA_EXCEEDS_BUFFER = 0x1C,
            //protocol syntax is incorrect
            TM_STAT_BAD_PROTOCOL = 0x1D,
            //a defined size does not match the data in the underlying buffer
            TM_STAT_BAD_ITEM_SIZE = 0x1E,
            //Bad data structure
            TM_STAT_BAD_ITEM = 0x1F,
            TM_STAT_MOTOR_RUNNING = 0x20,
            TM_STAT_SCREEN_MISMATCH = 0x21,
            /// <summary>
            /// The enum uses the default int size, so it matches a 32-bit native return value.
            /// </summary>
            TM_STAT_COMM_OPEN_FAIL = 0x22
        }
      
        //    /// <summary>  
        //    /// The TMAPIFindHIDDeviceList entry point fills a list with the handles of the connected devices  
        //    /// </summary>  
        //    /// <param name="UsbDeviceList">receives the device handles</param>  
        //    /// <param name="size">number of handles to look for</param>  
        //    /// <param name="NumDevices">receives the number of devices found</param>  
        //    /// <returns>Returns operation status.</returns>  
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIFindHIDDeviceList")]
        public static extern DNA2_TM_STAT TMAPIFindHIDDeviceList(IntPtr[] UsbDeviceList, Int32 size, ref int NumDevices);

        //    /// <summary>  
        //    /// Tthe TMAPIConnectAndGetInstrPortNumber entry point connects to the device and returns the port number  
        //    /// </summary>  
        //    /// <param name="Handle">Handle to the instrument</param>  
        //    /// <param name="Port Number">Port Number that is connected</param>  
        //    /// <returns>Returns operation status.</returns>  
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIConnectAndGetInstrPortNumber")]
        public static extern DNA2_TM_STAT TMAPIConnectAndGetInstrPortNumber(ref IntPtr Handle, ref int PortNo, Int32 BaudRate);

        //    /// <summary>
        //    /// The TMAPIDLLVersion entry point returns the version Number for this DLL
        //    /// </summary>
        //    /// <param name="Major Version">returns Major Version Number</param>
        //    /// <param name="Minor Version">returns Minor Version Number</param>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIDLLVersion")]
        public static extern void TMAPIDLLVersion(ref int MajorVer, ref int MinorVer, ref int BuildNum, ref int RevNum);

        //    /// <summary>
        //    /// The TMAPIInstrumentIsConnected entry point allows programmatic notification that cable is disconnected
        //    /// </summary>
        //    /// <param name="Handle">Handle to the instrument</param>
        //    /// <returns>returns status  0 if connected (TM_STAT_LINK_RSLT_OK).</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIInstrumentIsConnected")]
        public static extern DNA2_TM_STAT TMAPIInstrumentIsConnected(IntPtr Handle);

        //    /// <summary>
        //    /// Tthe TMAPIGetMainFirmwareVerNums entry point gets the current Firmware version number on the instrument.
        //    /// </summary>
        //    /// <param name="Handle">Handle to the instrument</param>
        //    /// <param name="Major Version">returns Major Version Number</param>
        //    /// <param name="Minor Version">returns Minor Version Number</param>
        //    /// <returns>Returns operation status.  If the firmware version received does not support this call, 
        //    /// then zero is returned.(TM_STAT_FW_VER_NO_SUPPORT)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIGetMainFirmwareVerNums")]
        public static extern DNA2_TM_STAT TMAPIGetMainFirmwareVerNums(IntPtr Handle, ref int MajorVer, ref int MinorVer);

        //    /// <summary>
        //    /// The TMAPIReadTempTab entry point gets the temperature for a given channel
        //    /// </summary>
        //    /// <param name="Handle">Handle to the instrument</param>
        //    /// <param name="RtnVal">temperature value as a ushort</param>
        //    /// <param name="Channel">channel number</param>
        //    /// <returns>Returns operation status</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMReadTempTab")]
        public static extern DNA2_TM_STAT ReadTempTab(IntPtr Handle, ref ushort RtnVal, Byte Channel);

        //    /// <summary>
        //    /// The TMAPISetSlaveParameter entry point sets slave parameters
        //    /// </summary>
        //    /// <param name="Handle">Handle to the instrument</param>
        //    /// <param name="ParCode">the parameter code</param>
        //    /// <param name="ParOne">the 1st 16 bit parameter</param>
        //    /// <param name="ParTwo">the 2nd 16 bit parameter</param>
        //    /// <returns>Returns operation status</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TSetSlaveParameter")]
        public static extern DNA2_TM_STAT SetSlaveParameter(IntPtr Handle, UInt16 ParCode, UInt16 ParOne, UInt16 ParTwo);

        //    /// <summary>
        //    /// The TMAPIGetSlaveParameter entry point gets slave parameters
        //    /// </summary>
        //    /// <param name="Handle">Handle to the instrument</param>
        //    /// <param name="ParValue">the parameter value  if execution fails, zero is written.</param>
        //    /// <param name="ParCode">the parameter code</param>
        //    /// <param name="Index">reserved = 0</param>
        //    /// <returns>Returns operation status</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TGetSlaveParameter")]
        public static extern DNA2_TM_STAT GetSlaveParameter(IntPtr Handle, ref UInt64 ParValue, UInt16 ParCode, UInt16 Index);

        //    /// <summary>
        //    /// The TMAPIGetDLLName entry point GET Get the dll ver info string
        //    /// </summary>
        //    /// <param name="Buffer">returns DLL ver info string</param>
        //    /// <returns>Returns operation status if stringbuilder buffer is null (TM_STAT_NULL_PTR)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIGetDLLName")]
        public static extern DNA2_TM_STAT TMAPIGetDLLName([MarshalAs(UnmanagedType.LPStr)] StringBuilder Buffer);

        //    /// <summary>
        //    /// The TMAPIGetInstrSerNum entry point gets the serial number of the instrument.
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="Buffer">Buffer to hold the serial number string</param>
        //    /// <param name="MaxLen">buffer capacity</param>
        //    /// <returns>Returns operation status if the serial number not valid or is not the expected length (TM_STAT_BAD_DATA)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIGetInstrSerNum")]
        public static extern DNA2_TM_STAT TMAPIGetInstrSerNum(IntPtr Handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder Buffer, Int32 MaxLen);

        //    /// <summary>
        //    /// The TMAPISetInstrSerNum entry point sets the current instrument serial number.
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="Buffer">The new serial number</param>
        //    /// <returns>Returns operation status if null pointer is recieved (TM_STAT_NULL_PTR)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPISetInstrSerNum")]
        public static extern DNA2_TM_STAT TMAPISetInstrSerNum(IntPtr Handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder Buffer);

        //    /// <summary>
        //    /// The TMAPIGetRunStatus entry point gets the thermal module run status.
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="RunState">Run State with lastmost bit cleared if a run abort has occured</param>
        //    /// <param name="StepState">returns 0 when temp < 50 deg c or tm is ramping temp and 1 when >= 50 deg c or when tm is holding temp</param>
        //    /// <param name="StepNumber">number of current step</param>
        //    /// <param name="NumberOfSteps">total steps in run or incbuate protocol</param>
        //    /// <param name="CurrentRepeat">returns current repeat</param>
        //    /// <param name="TotalRepeat">returns total number of repeats</param>
        //    /// <param name="StepTime">returns current step time</param>
        //    /// <param name="RemainingTime">returns remaining incubate time</param>
        //    /// <param name="ElapsedTime">returns elapsed time</param>
        //    /// <param name="HoldTime">returns hold timer value</param>
        //    /// <param name="SampleTemp">returns avergae active block temperature</param>
        //    /// <param name="LidTemp">returns lid temperature</param>
        //    /// <returns>Returns operation status if null pointer is recieved (TM_STAT_NULL_PTR)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIGetRunStatus")]
        public static extern DNA2_TM_STAT GetRunStatus(IntPtr Handle, ref Dna2TM.RUN_STATE RunState, ref ushort StepState, ref ushort StepNumber, ref ushort NumberOfSteps,
                                                       ref ushort CurrentRepeat, ref ushort TotalRepeat, ref ushort StepTime, ref ushort RemainingTime, ref ushort ElapsedTime, ref ushort HoldTime,
                                                       ref float SampleTemp, ref float LidTemp);

        //    /// <summary>
        //    /// The TMAPIClearRunProtocol entry point clears the thermal module run protocol.
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <returns>Returns operation status if function is not allowed in current mode TM_STAT_OP_NOT_ALLOWED</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIClearRunProtocol")]
        public static extern DNA2_TM_STAT ClearRunProtocol(IntPtr Handle);

        //    /// <summary>
        //    /// The TMAPISetStepParameters entry point Sets the Ramp Rate Delta Temp, and Time Delta variables
        //    /// as the baseline modifiers for all future thermal cycling steps. Values must be within allowed ranges
        //    /// </summary> 
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <returns>Returns operation status if steps of a previous protocol are running or the function is not allowed in the
        //    /// current mode TM_STAT_OP_NOT_ALLOWED</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPISetStepParameters")]
        public static extern DNA2_TM_STAT SetStepParameters(IntPtr Handle, float RampRateC, float TempDeltaC, Int16 TimeDeltaS);

        //    /// <summary>
        //    /// The TMAPITempStep entry point sets a TEMPERATURE based cycling step
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="TempDegC">Target temperature in degC</param>
        //    /// <param name="Seconds">Target time in Seconds</param>
        //    /// <returns>Returns operation status if the function is not allowed in the
        //    /// current mode (TM_STAT_OP_NOT_ALLOWED).
        //    /// 10 step runs have already been programmed (TM_STAT_PARAM_OUT_OF_RANGE)
        //    /// this step is not supported in the current firmware build. (TM_STAT_NOT_IMPLEMENTED)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPITempStep")]
        public static extern DNA2_TM_STAT TempStep(IntPtr Handle, float TempDegC, UInt16 Seconds);

        //    /// <summary>
        //    /// The TMAPIGradStep entry point sets a GRADIENT based cycling step
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="BaseDegX10">Base temperature in deg c x10</param>
        //    /// <param name="HotDegX10">Hot temperature in deg c x10</param>
        //    /// <param name="Seconds">Target time in Seconds</param>
        //    /// <returns>Returns operation status if the function is not allowed in the
        //    /// current mode (TM_STAT_OP_NOT_ALLOWED).
        //    /// 10 step runs have already been programmed (TM_STAT_PARAM_OUT_OF_RANGE)
        //    /// this step is not supported in the current firmware build. (TM_STAT_NOT_IMPLEMENTED)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIGradStep")]
        public static extern DNA2_TM_STAT GradStep(IntPtr Handle, UInt16 BaseDegX10, UInt16 HotDegX10, UInt16 Seconds);

        //    /// <summary>
        //    /// The TMAPIGotoStep entry point sets a GOTO Step based cycling step
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="TargetStep">Step to return to</param>
        //    /// <param name="Repeats">number of times to repeat the loop from this step</param>
        //    /// <returns>Returns operation status if the function is not allowed in the
        //    /// current mode (TM_STAT_OP_NOT_ALLOWED).
        //    /// 10 step runs have already been programmed (TM_STAT_PARAM_OUT_OF_RANGE)
        //    /// this step is not supported in the current firmware build. (TM_STAT_NOT_IMPLEMENTED)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIGoToStep")]
        public static extern DNA2_TM_STAT GoToStep(IntPtr Handle, UInt16 TargetStep, UInt16 Repeats);

        //    /// <summary>
        //    /// The TMAPIStartRun entry point starts the run
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="TempCtrlMode">sample control mode</param>
        //    /// <param name="LidTempDegC">target lid temperature</param>
        //    /// <returns>Returns operation status if the function is not allowed in the
        //    /// current mode (TM_STAT_OP_NOT_ALLOWED).</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIStartRun")]
        public static extern DNA2_TM_STAT StartRun(IntPtr Handle, UInt16 TempCtrlMode, float LidTempDegC);

        //    /// <summary>
        //    /// The TMAPIStartIncubate entry point starts an incubator run
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="TempDegC">target sample temperature</param>
        //    /// <param name="LidTempDegC">target lid temperature</param>
        //    /// <returns>Returns operation status if the function is not allowed in the
        //    /// current mode (TM_STAT_OP_NOT_ALLOWED).</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIStartIncubate")]
        public static extern DNA2_TM_STAT StartIncubate(IntPtr Handle, float TempDegC, float LidTempDegC);


        //    /// <summary>
        //    /// The TMAPIAbortRun entry point Move the run mode to abort which stops the current 
        //    /// run as quickly as possible without hurting the thermal elements or steppers. After
        //    /// the abort is finished, it automatically clears the run state to IDLE
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <returns>Returns operation status if the function is not allowed in the
        //    /// current mode (TM_STAT_OP_NOT_ALLOWED)</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIAbortRun")]
        public static extern DNA2_TM_STAT AbortRun(IntPtr Handle);

        //    /// <summary>
        //    /// The TMAPISetSampleVol entry point tells the TC how much volume of PCR sample liquid
        //    /// is being used
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="Microliters">volume of sample in microliters</param>
        //    /// <returns>Returns operation status if the function is not allowed in the
        //    /// current mode (TM_STAT_OP_NOT_ALLOWED).</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPISetSampleVol")]
        public static extern DNA2_TM_STAT SetSampleVol(IntPtr Handle, UInt16 Microliters);

        /// <summary>
        /// ValueType selects the calibration quantity: 0 is read into offsets and 1 into slopes by
        /// ReadBSO. Channel is 0 to 5. The value is returned through CalValue.
        /// </summary>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMReadCalValue")]
        public static extern DNA2_TM_STAT ReadCalValue(IntPtr Handle, ref UInt16 CalValue, Byte ValueType, Byte Channel);

        /// <summary>
        /// Same ValueType and Channel meaning as ReadCalValue. Value is written and RtnValue
        /// receives an output from the native side. Byte and UInt16 must stay as they are to match
        /// the native signature.
        /// </summary>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMWriteCalValue")]
        public static extern DNA2_TM_STAT WriteCalValue(IntPtr Handle, ref UInt16 RtnValue, Byte ValueType, Byte Channel, UInt16 Value);

        //    /// <summary>
        //    /// The TMAPICloseCommPort entry point closes the connection to the instrument.
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <returns>Returns operation status</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPICloseCommPort")]
        public static extern DNA2_TM_STAT TMAPICloseCommPort(IntPtr Handle);

        //    /// <summary>
        //    /// The TMAPIRunProtocolInBuffer entry point runs a protocol that is passed in a buffer.
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <param name="name">protocol name</param>  
        //    /// <param name="protocol_buffer">protocol buffer </param>  
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIRunProtocolInBuffer")]
        public static extern DNA2_TM_STAT TMAPIRunProtocolInBuffer(IntPtr Handle, [MarshalAs(UnmanagedType.LPStr)] StringBuilder name, [MarshalAs(UnmanagedType.LPStr)] StringBuilder protocl_buffer);

        //    /// <summary>
        //    /// The TMAPIClearRunAbortState entry point clear the RunState 
        //    /// from ABORT to IDLE
        //    /// </summary>
        //    /// <param name="Handle">Handle to the thermal module instrument</param>
        //    /// <returns>Returns operation status</returns>
        [DllImport(Dna2TMEntryPoints.c_TMAPIDLLName, EntryPoint = "TMAPIClearRunAbortState")]
        public static extern DNA2_TM_STAT TMAPIClearRunAbortState(IntPtr Handle);  
    }
}
