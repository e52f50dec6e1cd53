/*
 * Checks the firmware on an instrument's nodes and fails the step when that firmware is out of
 * date. The constructor fixes a TCP/UDP connection and builds a Loader for an STM32F415 CPU with
 * the firmware path. Execute does nothing in simulation. Otherwise it runs a roll call,
 * initialises the loader, and fails early when a present NODE_7 reports error 7. When a version
 * number is configured, it also builds a text report of node versions and fails when NODE_1
 * mismatches and the configured number exceeds NODE_7's version. Failures leave as a
 * CryptoException with ErrorCodes.FirmwareError.
 */
#region using

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;



using FirmwareUpgrade.CpuDefinitions;
using FirmwareUpgrade.FirmwareLoader;
using FirmwareUpgrade;

using StepInterfaces;
using NLog;
using Dna2DLib;
using System.Text;
using GenericComponents;

#endregion
namespace Dna2Components.Instrument
{
    public class FirmwareUpdateStep : IStep
    {

        #region Constants

        public const string StepDescription = "Instrument - Update Firmware";

        #endregion

        #region Fields

        private Dna2 _dna2;

        private readonly String _firmwarePath;
        private readonly String _firmwareVersion;

        private Loader _firmwareLoader;
        private Connection _connection;

        private bool _simulation;

        private Dictionary<NodeIds, String> _nodeDict = new Dictionary<NodeIds, string>();
        private Dictionary<NodeIds, String> _fwVerMismatchDict = new Dictionary<NodeIds, string>();
        private List<NodeIds> _notPresentList = new List<NodeIds>();

        /// <summary>
        /// Both report builders are instance fields, so a second Execute on the same step appends
        /// to the text left by the first.
        /// </summary>
        private StringBuilder _rollCall = new StringBuilder();
        private StringBuilder _fwVersions = new StringBuilder();
        #endregion

        public FirmwareUpdateStep(Dna2 dna2, String firmwarePath, String firmwareVersion, bool simulation)
        {
            _dna2 = dna2;

            _firmwarePath = firmwarePath;
            _firmwareVersion = firmwareVersion;

            _simulation = simulation;


            // The connection target is fixed here; the loader works in the firmware path.
            _connection = new Connection();

            _connection.ConnectionType = InstrumentConnections.TcpIpUdpIp;
            _connection.IP = "10.3.98.22";
            _connection.Port = "8888";

            STM32F415 cpu = new STM32F415();

            // The same port appears twice: as the string "8888" on the connection and as the
            // integer 8888 passed here to the Loader.
            _firmwareLoader = new Loader(new STM32F415(), _connection, 8888, 0x48474645, _firmwarePath, false);
        }

        public async Task Execute()
        {
            // Simulation returns before any loader call, so the roll call, the checks and the
            // report never run.
            if (_simulation)
                return;

            try
            {
                VectorDeviceInfo deviceInfo = _firmwareLoader.DeviceInfo;
                int devCount = deviceInfo.Count;

                _firmwareLoader.RollCall();

                // Versions here use "X" without padding: 0x1A3 is written as 1A3, while the report
                // below pads to eight digits (000001A3).
                for (int i = 0; i < devCount; i++)
                {
                    _rollCall.AppendLine("Node: " + deviceInfo[i].NodeId + "; FW Version: " + deviceInfo[i].FwVersion.ToString("X"));
                }

                Logger.GetInstance().Debug("Rolled Call, devices found: " + deviceInfo.Count);

                _firmwareLoader.Init();

                String node7Key = "Firmware Failed: NODE_7.  Please Follow these steps:"+
                                   "\n\n 1. Turn the instrument back on and try running the step again."+
                                   "\n 2. If the error persists, turn the instrument off and twist the horizontal cylinder 1/8 turn both ways."+
                                   "\n Then turn the instrument back on and try running the step again.";

                // The NODE_7 instructions serve as the dictionary key and the short
                // outdated-firmware sentence as the value. The exception thrown below carries
                // the NODE_7 instructions.
                Dictionary<String, String> pendingErrors = new Dictionary<String, String>();
                pendingErrors.Add(node7Key, "Your instrument's firmware has outdated firmware on one of its NODEs.");

                List<bool> fwDoesNotMatchResult = new List<bool>();

                // NodeInClientList confirms NODE_7 is listed before its Error value is read. If
                // NODE_7 is absent, the early failure is skipped and the checks continue.
                if(NodeInClientList(NodeIds.NODE_7, _firmwareLoader.DeviceInfo))
                {
                    if(_firmwareLoader.DeviceInfo[NodeIds.NODE_7].Error == 7)
                    {
                        String Message;
                        // The lookup finds the key added just above, so error 7 on NODE_7 throws
                        // at once with the recovery instructions, before any version comparison.
                        if (pendingErrors.TryGetValue(node7Key, out Message)) throw new CryptoException((uint)ErrorCodes.FirmwareError, node7Key);
                    }
                }


                // The nodes are queried in order from NODE_0 to NODE_7, so index i of the list
                // holds the result for NODE_i.
                fwDoesNotMatchResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_0));
                fwDoesNotMatchResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_1));
                fwDoesNotMatchResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_2));
                fwDoesNotMatchResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_3));
                fwDoesNotMatchResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_4));
                fwDoesNotMatchResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_5));
                fwDoesNotMatchResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_6));
                fwDoesNotMatchResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_7));



                // The first mismatching node among NODE_0 to NODE_6 supplies firmwareVersion. When
                // none of them mismatch, NODE_7's version is taken whatever its own result.
                uint firmwareVersion = 0;
                if(fwDoesNotMatchResult[0] == true)
                {
                    firmwareVersion = _firmwareLoader.DeviceInfo[NodeIds.NODE_0].FwVersion;
                }
                else if(fwDoesNotMatchResult[1] == true)
                {
                    firmwareVersion = _firmwareLoader.DeviceInfo[NodeIds.NODE_1].FwVersion;
                }
                else if (fwDoesNotMatchResult[2] == true)
                {
                    firmwareVersion = _firmwareLoader.DeviceInfo[NodeIds.NODE_2].FwVersion;
                }
                else if(fwDoesNotMatchResult[3] == true)
                {
                    firmwareVersion = _firmwareLoader.DeviceInfo[NodeIds.NODE_3].FwVersion;
                }
                else if(fwDoesNotMatchResult[4] == true)
                {
                    firmwareVersion = _firmwareLoader.DeviceInfo[NodeIds.NODE_4].FwVersion;
                }
                else if(fwDoesNotMatchResult[5] == true)
                {
                    firmwareVersion = _firmwareLoader.DeviceInfo[NodeIds.NODE_5].FwVersion;
                }
                else if(fwDoesNotMatchResult[6] == true)
                {
                    firmwareVersion = _firmwareLoader.DeviceInfo[NodeIds.NODE_6].FwVersion;
                }
                else
                {
                    firmwareVersion = _firmwareLoader.DeviceInfo[NodeIds.NODE_7].FwVersion;
                }

                // A null or empty configured version skips the comparison and report. The step can
                // then fail only through the NODE_7 error check or an exception.
                if (!String.IsNullOrEmpty(_firmwareVersion))
                {
                    List<bool> fwVersionResult = new List<bool>();
                    // The dots are removed and the digits read as a decimal number, so "1.2.3"
                    // becomes 123, which the report prints as 0000007B. Non-digit text throws
                    // FormatException and a value above 4294967295 throws OverflowException; the
                    // general catch below wraps both.
                    uint fwVersionInt = Convert.ToUInt32(_firmwareVersion.Replace(".", ""));
                    bool currentFwVersion = true;

                    fwVersionResult.Clear();
                    fwVersionResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_1));
                    if (fwVersionResult[0] == true)
                    {
                        // Both report lines use X8, so the node and file versions appear as eight
                        // hex digits side by side.
                        _fwVersions.AppendLine("Node0-Node7 FW Version : " + _firmwareLoader.DeviceInfo[NodeIds.NODE_1].FwVersion.ToString("X8"));
                        _fwVersions.AppendLine("Hex File FW Version    : " + fwVersionInt.ToString("X8"));
                    }
                    else
                    {
                        _fwVersions.AppendLine("Node0-Node7 FW Version : " + _firmwareLoader.DeviceInfo[NodeIds.NODE_1].FwVersion.ToString("X8"));
                        _fwVersions.AppendLine("Hex File FW Version    : " + fwVersionInt.ToString("X8"));
                        currentFwVersion = false;
                    }

                    // ConvertFws runs before the detailed report reads DeviceInfo[MCU_NODE_0] and
                    // DeviceInfoDevice2.
                    _firmwareLoader.ConvertFws();
                 
                    _fwVersions.AppendLine();
                    _fwVersions.AppendLine("MCU_NODE_0 FW Version     : " + _firmwareLoader.DeviceInfo[NodeIds.MCU_NODE_0].FwVersion.ToString("X8"));
                    _fwVersions.AppendLine("STM32_NODE_0 FW Version   : " + _firmwareLoader.DeviceInfoDevice2[NodeIds.NODE_0].FwVersion.ToString("X8"));
                    _fwVersions.AppendLine("STM32_NODE_1 FW Version   : " + _firmwareLoader.DeviceInfoDevice2[NodeIds.NODE_1].FwVersion.ToString("X8"));
                    _fwVersions.AppendLine("STM32_NODE_2 FW Version   : " + _firmwareLoader.DeviceInfoDevice2[NodeIds.NODE_2].FwVersion.ToString("X8"));
                    _fwVersions.AppendLine("STM32_NODE_3 FW Version   : " + _firmwareLoader.DeviceInfoDevice2[NodeIds.NODE_3].FwVersion.ToString("X8"));
                    _fwVersions.AppendLine("STM32_NODE_4 FW Version   : " + _firmwareLoader.DeviceInfoDevice2[NodeIds.NODE_4].FwVersion.ToString("X8"));
                    _fwVersions.AppendLine("STM32_NODE_5 FW Version   : " + _firmwareLoader.DeviceInfoDevice2[NodeIds.NODE_5].FwVersion.ToString("X8"));
                    _fwVersions.AppendLine("STM32_NODE_6 FW Version   : " + _firmwareLoader.DeviceInfoDevice2[NodeIds.NODE_6].FwVersion.ToString("X8"));
                    _fwVersions.AppendLine("STM32_NODE_7 FW Version   : " + _firmwareLoader.DeviceInfoDevice2[NodeIds.NODE_7].FwVersion.ToString("X8"));

                    fwVersionResult.Clear();
                    // NODE_1's mismatch result is fetched again after ConvertFws, and this later
                    // result decides the failure below.
                    fwVersionResult.Add(_firmwareLoader.FirmwareDoesNotMatch(NodeIds.NODE_1));

                    // When NODE_1 mismatches and the configured number is greater than NODE_7's
                    // version, the firmware is outdated and the step fails with the version report.
                    if (fwVersionResult[0] == true && fwVersionInt > _firmwareLoader.DeviceInfo[NodeIds.NODE_7].FwVersion)
                    {
                        // The message joins the outdated-firmware sentence with the whole version
                        // report. For example, configured "1.2.3" (123) against a NODE_7 version
                        // of 0x70 (112) fails when NODE_1 mismatches.
                        throw new CryptoException(ErrorCodes.FirmwareError, pendingErrors[node7Key] + "\n" + _fwVersions.ToString());
                    }
                }
            }

            catch (CryptoException)
            {
                // CryptoExceptions thrown above pass through unchanged and keep their own messages
                // instead of being wrapped by the general handler.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a loader call throwing or a malformed version string,
                // becomes FirmwareError with the original message appended.
                throw new CryptoException(ErrorCodes.FirmwareError, "An unknown error occured in Firmware Update Step verifying your instrument FW. " + ex.Message);
            }            
        }


        /// <summary>
        /// A linear search by NodeId; an empty list returns false.
        /// </summary>
        private bool NodeInClientList(NodeIds nodeId, VectorDeviceInfo clientNodeList)
        {

            foreach (DeviceInfo deviceInfo in clientNodeList)
            {
                if (deviceInfo.NodeId == nodeId)
                    return true;
            }
            return false;
        }
    }
}
