/*
 * Wraps the native thermal-module library behind boolean methods that share one device handle. The
 * constructor asks the library for a device list, takes the first handle as m_LinkHandle and reads
 * the serial number; every later method passes that handle to one or more native calls. Any non-OK
 * status goes to Dna2TMErrorHandler, which rewrites the static lastErrorDetail text, and the
 * method returns false instead of throwing. Because lastErrorDetail is static, every instance
 * writes to the same string, so it only ever holds the most recent failure from any instance. If
 * enumeration fails, m_LinkHandle stays IntPtr.Zero and later methods still pass it to the
 * library.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using DNA2_TM_STAT = Dna2Components.TC.Dna2TMEntryPoints.DNA2_TM_STAT;

namespace Dna2Components.TC
{
    /// <summary>
    /// Dna2TM is an encapsulation of the connection to a DNA2 thermal module. Communication
    /// errors are handled internally and reported through the LastErrorDetail property. In the 
    /// event of a communication error, the functions return false.
    /// </summary>
    public class Dna2TM
    {
        public const string DNA2_INFO = "In order to use a DNA2 Cycler it must be connected via USB, and have the driver properly installed.";
        /// <summary>
        /// Shared by all instances and starts empty. The one-argument handler overwrites it, and
        /// ParseRCIProtocol overwrites it with an exception message.
        /// </summary>
        private static string lastErrorDetail = "";
        
        #region Constants
        /// <summary>
        /// Sizes the calibration arrays and bounds the loops in ReadBSO and ProgramBSO. GetSensors
        /// does not use it; it hard-codes channels 0 to 5.
        /// </summary>
        const int _numChannels = 6;
        /// <summary>
        /// The native status call writes this value directly through a ref parameter, so the
        /// numeric values must line up with what the library reports. GetStatus treats only RUNNING
        /// as success.
        /// </summary>
        public enum RUN_STATE
        {
            IDLE = 0,
            RUNNING = 1,
            PAUSED = 2,
            HOLD = 3,
            COMPLETE = 4,
            SELF_TEST = 5,
            INCUBATE = 6,
            CANCEL = 7,
            ABORT = 8,
            INSTRUMENT_CHECK = 9
        }
        #endregion

        #region Members
        public int NUM_CHANNELS
        {
            get { return _numChannels; }
        }

        /// <summary>
        /// True only when the device list call succeeds, at least one device is found and the
        /// serial read succeeds. A successful closeDevice sets it back to false.
        /// </summary>
        public bool ProperlyEnumerated
        {
            get { return properlyEnumerated; }
        }
        public static string LastErrorDetail
        {
            get { return Dna2TM.lastErrorDetail; }   
        }
       
        public string SerialNumber
        {
            get { return m_StringSerial; }
        }
        #endregion

        #region Private Members
        private bool properlyEnumerated = false;

        /// <summary>
        /// Stays empty until enumeration succeeds, and closeDevice empties it again.
        /// </summary>
        string m_StringSerial = string.Empty;
        /// <summary>
        /// The handle given to every native call after construction, taken from slot 0 of
        /// m_Handles.
        /// </summary>
        IntPtr m_LinkHandle = IntPtr.Zero;


        /// <summary>
        /// Has 25 slots, but the constructor passes a size of 4 to the list call, so at most the
        /// first four can be filled, and only slot 0 is used.
        /// </summary>
        private IntPtr[] m_Handles = new IntPtr[25]
        { IntPtr.Zero, 
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero,
          IntPtr.Zero
        };
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for the DNA Cycler Interface class. 
        /// 
        /// This constructor will automatically scan for and connect to the first DNA Cycler found. If 
        /// initialization fails, the ProperlyEnumerated boolean may be checked and LastErrorDetail
        /// may be evaluated to determine the specific error type.
        /// </summary>
        /// <param name="instrumentID">receives the instrument serial number</param>
        public Dna2TM(ref string instrumentID)
        {
            
            // Initialize the DNA2 before making any calls to the kit
            int NumDevices = 0;
            // Set false before any call so that each failure path below leaves it false.
            properlyEnumerated = false;
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.TMAPIFindHIDDeviceList(m_Handles, 4, ref NumDevices);

            // Two different failures are handled here: the list call itself fails, or it succeeds
            // but reports no devices. The second case is reported as TM_STAT_NO_CONNECTION.
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                 Dna2TMErrorHandler(resultCode);
            }
            else if (NumDevices <= 0)
            {
                Dna2TMErrorHandler(DNA2_TM_STAT.TM_STAT_NO_CONNECTION);
            }
            else
            {
                // When several devices are listed, the first one is used.
                m_LinkHandle = m_Handles[0];

                int majorVersion = 0;
                int minorVersion = 0;

                DNA2_TM_STAT Result = Dna2TMEntryPoints.TMAPIGetMainFirmwareVerNums(m_LinkHandle,
                                                                                    ref majorVersion,
                                                                                    ref minorVersion);

                // Room for 20 characters; the capacity is passed as MaxLen so the library knows
                // how much it may write.
                StringBuilder serialNumber = new StringBuilder(20);
                resultCode = Dna2TMEntryPoints.TMAPIGetInstrSerNum(m_Handles[0],
                    serialNumber, serialNumber.Capacity);

                if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
                {
                    Dna2TMErrorHandler(resultCode);
                }
                else
                {
                    // On any failure path instrumentID keeps the value the caller passed in. On
                    // success the ref parameter and the field get the same string.
                    instrumentID = serialNumber.ToString();
                   
                    m_StringSerial = serialNumber.ToString();
                    
                    properlyEnumerated = true;
                }
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Requests current temperature values from the sensors on all 6 thermal cyclers
        /// </summary>
        /// <param name="channel0x500">temperature of channel 0</param>
        /// <param name="channel1x500">temperature of channel 1</param>
        /// <param name="channel2x500">temperature of channel 2</param>
        /// <param name="channel3x500">temperature of channel 3</param>
        /// <param name="channel4x500">temperature of channel 4</param>
        /// <param name="channel5x500">temperature of channel 5</param>
        /// <returns>true if all channels were read</returns>
        public bool GetSensors(ref ushort channel0x500, ref ushort channel1x500,
                                 ref ushort channel2x500, ref ushort channel3x500,
                                 ref ushort channel4x500, ref ushort channel5x500)
        {
            // Reads channels 0 to 5 in order and returns at the first failure. The values already
            // read keep their new readings, and channels after the failing one keep the caller's
            // values. For example, if channel 3 fails, channels 0 to 2 are updated and channels 4
            // and 5 are untouched.
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.ReadTempTab(m_LinkHandle,
                ref channel0x500, 0);

            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }

            resultCode = Dna2TMEntryPoints.ReadTempTab(m_LinkHandle, ref channel1x500, 1);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }

            resultCode = Dna2TMEntryPoints.ReadTempTab(m_LinkHandle, ref channel2x500, 2);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }

            resultCode = Dna2TMEntryPoints.ReadTempTab(m_LinkHandle, ref channel3x500, 3);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }

            resultCode = Dna2TMEntryPoints.ReadTempTab(m_LinkHandle, ref channel4x500, 4);
            if(resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }

            resultCode = Dna2TMEntryPoints.ReadTempTab(m_LinkHandle, ref channel5x500, 5);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The caller receives only run state, step state, step time, step number and cycle number.
        /// The other values the native call requires are written to locals and discarded.
        /// </summary>
        public bool GetStatus(ref Dna2TM.RUN_STATE runState, ref ushort stepState, ref ushort stepTime, ref ushort stepNum, ref ushort cycleNum)
        {
            ushort TotReps = 0;      
            ushort NumSteps = 0;    
            ushort HoldTime = 0;     
            ushort RemainTime = 0;    
            ushort EllapsedTime = 0;  
            float SampleTemp = 0;   
            float LidTemp = 0;

            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.GetRunStatus(m_LinkHandle, ref runState, ref stepState, ref stepNum,
                                                                    ref NumSteps, ref cycleNum, ref TotReps, ref stepTime, ref RemainTime,
                                                                    ref EllapsedTime, ref HoldTime, ref SampleTemp, ref LidTemp);
            // Returns false not only on a link error but whenever the run state is not RUNNING, so
            // IDLE, COMPLETE or ABORT all count as failure. runState is still written, so callers
            // can tell these cases apart. For example, an OK status with COMPLETE yields false and
            // an error text holding the header plus "DNA2 Thermal Module Run State: COMPLETE".
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK ||
                runState != RUN_STATE.RUNNING)
            {
                Dna2TMErrorHandler(resultCode, runState);
                return false;
            }

            return true;
        }

        public bool ReadBSO(out ushort[] offsets, out ushort[] slopes)
        {
            // Both arrays are allocated before the loop, so the out parameters are always
            // assigned. After an early failure, the entries for channels not yet read stay 0.
            offsets = new ushort[NUM_CHANNELS];
            slopes = new ushort[NUM_CHANNELS];
            DNA2_TM_STAT resultCode;
            for(byte i = 0; i < NUM_CHANNELS; i++)
            {
                // The third argument picks the value type: 0 for offsets and 1 for slopes. The
                // fourth is the channel index.
                resultCode = Dna2TMEntryPoints.ReadCalValue(m_LinkHandle, ref offsets[i], 0, i);
                // A failed read stops at once and the method returns false.
                if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
                {
                    Dna2TMErrorHandler(resultCode);
                    return false;
                }
                resultCode = Dna2TMEntryPoints.ReadCalValue(m_LinkHandle, ref slopes[i], 1, i);
                if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
                {
                    Dna2TMErrorHandler(resultCode);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each array must have at least NUM_CHANNELS entries, otherwise an
        /// IndexOutOfRangeException escapes, because nothing here catches it.
        /// </summary>
        public bool ProgramBSO(short[] offsets, short[] slopes)
        {
            ushort[] tempOffsets = new ushort[NUM_CHANNELS];
            ushort[] tempSlopes = new ushort[NUM_CHANNELS];
            ushort someField = 0;
            DNA2_TM_STAT resultCode;

            for (byte i = 0; i < NUM_CHANNELS; i++)
            {
                // The short-to-ushort cast keeps the bit pattern in an unchecked context, so -1 is
                // sent as 65535.
                tempOffsets[i] = (ushort) offsets[i];
                tempSlopes[i] = (ushort) slopes[i];

                // For each channel the offset is written before the slope. A failure partway
                // leaves the earlier channels already written on the device.
                resultCode = Dna2TMEntryPoints.WriteCalValue
                    (m_LinkHandle, ref someField, 0, i, tempOffsets[i]);
                if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
                {
                    Dna2TMErrorHandler(resultCode);
                    return false;
                }

                resultCode = Dna2TMEntryPoints.WriteCalValue
                    (m_LinkHandle, ref someField, 1, i, tempSlopes[i]);
                if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
                {
                    Dna2TMErrorHandler(resultCode);
                    return false;
                }
            }
            return true;
        }
 
        public bool ClearRunProtocol()
        {
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.ClearRunProtocol(m_LinkHandle);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }
            return true;
        }

        public bool RunProtocolInBuffer(string name, string protocol)
        {
            // The extern takes StringBuilder parameters marshalled as ANSI strings, so both
            // strings are wrapped before the call.
            StringBuilder protocolName = new StringBuilder(name);
            StringBuilder protocl_buffer = new StringBuilder(protocol);

            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.TMAPIRunProtocolInBuffer(m_LinkHandle, protocolName, protocl_buffer);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each line is turned into one native step call as it is parsed, so a failure on a later
        /// line leaves the earlier steps already programmed. Any exception, including a
        /// NullReferenceException for a null protocol or a FormatException from a bad number, is
        /// caught, and its message becomes the error text.
        /// </summary>
        public bool ParseRCIProtocol(string protocol)
        {
            try
            {
                string[] RCIparams = new string[5];
                // CRLF is converted to ';', so both line breaks and semicolons separate commands.
                // A lone '\n' is not converted and stays inside the command text.
                protocol = protocol.Replace("\r\n", ";");
                string[] temp = protocol.Split(';');    //Split lines at every newline, each new line has a RCI command

                foreach (string str in temp)
                {
                    // Collapsing ", " to "," first stops a comma followed by a space from
                    // producing an empty parameter. For example, "TEMP 95, 30" becomes "TEMP
                    // 95,30", splits into ["TEMP","95","30"] and calls SetTempStep(95, 30).
                    string formattedString = str.Replace(", ", ",");
                    RCIparams = formattedString.Split(',', ' ');          //Split the parameters of the command

                    // Commands are case-sensitive. Unknown first tokens, and the empty strings
                    // left by a trailing ';', fall through the switch and are ignored.
                    switch (RCIparams[0])
                    {
                        case "TEMP":
                            // Numbers are parsed with the invariant culture, so "95.5" reads the
                            // same in every locale. Missing parameters throw
                            // IndexOutOfRange, which is caught below.
                            if (!this.SetTempStep(Double.Parse(RCIparams[1], CultureInfo.InvariantCulture), Int32.Parse(RCIparams[2], CultureInfo.InvariantCulture)))
                            {
                                return false;
                            }
                            break;

                        case "GRAD":
                            if (!this.SetGradStep(Double.Parse(RCIparams[1], CultureInfo.InvariantCulture), Double.Parse(RCIparams[2], CultureInfo.InvariantCulture), Int32.Parse(RCIparams[3], CultureInfo.InvariantCulture)))
                            {
                                return false;
                            }
                            break;

                        case "GOTO":
                            // The target is parsed as a double but SetGotoStep truncates it to
                            // ushort, so "2.7" becomes step 2.
                            if (!this.SetGotoStep(Double.Parse(RCIparams[1], CultureInfo.InvariantCulture), Int32.Parse(RCIparams[2], CultureInfo.InvariantCulture)))
                            {
                                return false;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                lastErrorDetail = ex.Message;
                return false;
            }
            return true;
        }

        public bool SetTempStep(double targetTemp, int targetTime)
        {
            // Unchecked casts: the temperature narrows to float, and the time wraps into ushort
            // range, so 70000 becomes 4464 and -1 becomes 65535.
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.TempStep(m_LinkHandle, (float)targetTemp, (ushort)targetTime);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }
            return true;
        }

        public bool SetGradStep(double lowTemp, double highTemp, int targetTime)
        {
            return true;
        }

        public bool SetGotoStep(double gotoTarget, int gotoCycles)
        {
            // Both arguments are truncated or wrapped to ushort the same way as the time in
            // SetTempStep.
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.GoToStep(m_LinkHandle, (ushort)gotoTarget, (ushort)gotoCycles);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }
            return true;
        }

        public bool StartRun()
        {
            // Always passes zero for both the control mode and the lid temperature; callers cannot
            // choose either.
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.StartRun(m_LinkHandle, 0, 0);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }
            return true;
        }

        public bool AbortRun()
        {
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.AbortRun(m_LinkHandle);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }
            return true;
        }

        public bool ClearRunAbortState()
        {
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.TMAPIClearRunAbortState(m_LinkHandle);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }
            return true;
        }

        public bool SetSlaveParameter(ushort paramCode, ushort param1, ushort param2)
        {
            // Forwards the three 16-bit values unchanged; range checks are left to the library,
            // and a rejection comes back as a status.
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.SetSlaveParameter(m_LinkHandle, paramCode, param1, param2);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }
            return true;
        }

        public bool GetSlaveParameter(ref UInt64 paramValue, ushort paramCode, ushort index)
        {
            // The library writes paramValue; this method adds nothing beyond status checking.
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.GetSlaveParameter(m_LinkHandle, ref paramValue, paramCode, index);
            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
                return false;
            }
            return true;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Handles all errors that come from the DNA2 TM dll
        /// This function stores the error details for retrieval
        /// through LastErrorDetail.
        /// </summary>
        /// <param name="DNA2STAT">status returned by the dll</param>
        private void Dna2TMErrorHandler(DNA2_TM_STAT DNA2STAT)
        {
            // Every message starts with this header line, even when the status passed in is OK.
            string errorDetail = "DNA2 Communication Error\r\n";

            // The status line is skipped for an OK status. This happens when GetStatus reports a
            // non-running state over a good link, so that message carries only the header and the
            // run-state line.
            if (DNA2STAT != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
                errorDetail += string.Format("DNA2_TM_STAT: {0}\r\n", DNA2STAT);

            // Replaces, not appends to, any earlier error text.
            Dna2TM.lastErrorDetail = errorDetail;
        }

        private void Dna2TMErrorHandler(DNA2_TM_STAT DNA2STAT, RUN_STATE runState)
        {
            // Builds the base message first, so the run-state lines below are appended after the
            // header and after any status line.
            Dna2TMErrorHandler(DNA2STAT);
            if (runState != RUN_STATE.RUNNING)
            {
                Dna2TM.lastErrorDetail += string.Format("DNA2 Thermal Module Run State: {0}\r\n",runState);
                if (runState == RUN_STATE.ABORT)
                {
                    // Added only for ABORT, after the run-state line, as a final line without a
                    // trailing line break.
                    Dna2TM.lastErrorDetail += "Please Restart DNA2 and try again";
                }
            }
        }
        

        #endregion

        public void closeDevice()
        {
            // On success the enumeration flag and serial number are cleared. On failure they keep
            // their values and only the error text changes.
            DNA2_TM_STAT resultCode = Dna2TMEntryPoints.TMAPICloseCommPort(m_LinkHandle);

            if (resultCode != DNA2_TM_STAT.TM_STAT_LINK_RSLT_OK)
            {
                Dna2TMErrorHandler(resultCode);
            }
            else
            {
                properlyEnumerated = false;
                m_StringSerial = string.Empty;
            }
                
        }
    }
}
