using System;
using System.IO;
using System.Linq;
using System.Text;
using Dna2CSharp;
using Dna2DLib;
using Lib;
using StepInterfaces.Exceptions;
using System.Windows.Forms;

namespace Dna2Components.TC
{
    public static class TC_Utils
    {
        // Kill Switch Vref = 1.242
        public static double GetKillSwitchVRef()
        {
            return 1.242;
        }

        // Kill Switch Hysteresis = 0.077
        public static double GetKillSwitchHysteresis()
        {
            return 0.077;
        }

        // Convert Volts to Dac counts
        public static ushort DacVoltsToCounts(double volts)
        {
            // 12-bit DAC over 0–5 V: 2.5 V gives 2047 counts. The cast truncates, and voltages
            // outside 0–5 V are not clamped, so they wrap in ushort.
            return (ushort)(volts * 4095 / 5);
        }

        // Convert Dac counts to Volts
        public static double DacCountsToVolts(ushort counts)
        {
            // 4095.0 forces floating division. 4095 counts gives 5.0 V.
            return (counts * 5 / 4095.0);
        }

        // Convert Lbs to Dac counts
        public static ushort DacPoundsToCounts(double Pounds, double VoltsPerPound, double VoltsNoLoad)
        {
            // Example: 100 lbf at 0.01 V/lbf with 0.5 V at no load gives 1.5 V. Adding 1.242 and
            // subtracting 0.077 gives 2.665 V, which is 2182 counts.
            double Volts = ((Pounds * VoltsPerPound) + VoltsNoLoad);
            // Add the VRef of 1.242 and then subtract the hysteresis (0.077v)    
            Volts += GetKillSwitchVRef();
            Volts -= GetKillSwitchHysteresis();
            ushort dacCounts = DacVoltsToCounts(Volts);

            return dacCounts;
        }
        
        // Convert ADC counts to Volts
        public static double AdcCountsToVolts(ushort counts)
        {
            // 12-bit ADC against 3.3 V: 4095 counts gives 3.3 V.
            return ((counts * 3.3) / 4095.0);
        }

        /// <summary>
        /// Starts the lid motion and then waits for its outcome. The first event to arrive decides
        /// the result. targetForce is in lbf and is used only when closing.
        /// </summary>
        public static TcLidMotionStatus WaitForTCLid(NodeContainer tcLocalController, string stepDesc, bool opening, uint timeout, float targetForce = 150)
        {
            // Start the lid motion.
            string motion = "";
            Event evnt;
            if (opening)
            {
                Utils.CheckForApiError(tcLocalController.TcService.OpenLid(),
                    stepDesc, "opening the TC lid");
                evnt = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidOpened);
                motion = "opening";
            }
            else
            {
                Utils.CheckForApiError(tcLocalController.TcService.CloseLid(targetForce),
                    stepDesc, string.Format("closing the TC lid to {0} lbf", targetForce));
                evnt = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidClosed);
                motion = "closing";
            }

            EventSet eventSet = new EventSet(evnt);
            eventSet.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidAborted));
            eventSet.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidError));

            // Wait for the event to return.
            eventSet.Activate(EventSet.WaitTypes.Any);
            bool status = eventSet.Wait(timeout);

            if (status)
            {
                // Check which event was received.
                if (eventSet.EventsTriggered[0].EventId == evnt.EventId)
                    return TcLidMotionStatus.Success;
                if (eventSet.EventsTriggered[0].EventId == (byte)TcServiceEvents.TcLidAborted)
                    return TcLidMotionStatus.AbortedEvent;
                if (eventSet.EventsTriggered[0].EventId == (byte)TcServiceEvents.TcLidError)
                    return TcLidMotionStatus.LidErrorEvent;
                // IDs 2 and 1 are compared as raw numbers after the named lid events. An event
                // from another service with a matching ID maps to these results as well.
                if (eventSet.EventsTriggered[0].EventId == 2)
                    return TcLidMotionStatus.StoppedByKillSwitch;
                if (eventSet.EventsTriggered[0].EventId == 1)
                    return TcLidMotionStatus.NotEnoughAdcRange;
                else return TcLidMotionStatus.UnknownError;
            }
            else
            {
                return TcLidMotionStatus.TimedOut;
            }
        }

        /// <summary>
        /// Initializes the thermal cycler of the node (it picks the ADC the lid force is read from);
        /// a run cannot go on when this fails.
        /// </summary>
        public static void InitTc(NodeContainer tcLocalController, string stepDesc)
        {
            Utils.CheckForApiError(tcLocalController.TcService.InitTc(), stepDesc, "initializing the TC");
        }

        /// <summary>
        /// A protocol file as the TC takes it: the file's name NUL-padded to 256 characters, then its
        /// lines each ended by a carriage return, the last by NUL characters (the form
        /// SpecifyTcCheckProtocolStep builds).
        /// </summary>
        public static string FormatProtocol(string protocolFile)
        {
            string name = Path.GetFileNameWithoutExtension(protocolFile);
            var lines = File.ReadAllLines(protocolFile).Select(l => l.TrimEnd()).Where(l => l.Length > 0);
            return name.PadRight(256, '\0') + string.Join("\r", lines) + new string('\0', 8);
        }

        /// <summary>
        /// Sends a formatted protocol to the node's TC as a bulk transfer; a transfer that does not
        /// end with status 0 fails the step.
        /// </summary>
        public static void DownloadProtocol(Node node, string protocol, string stepDesc)
        {
            if (string.IsNullOrEmpty(protocol))
                throw new StepFailedException(stepDesc, "no TC protocol to download");
            byte status = node.Transfer(TCLocalControllerBulkTransferTypes.BulkTypeTcProtocolTransfer, new VectorByte(Encoding.ASCII.GetBytes(protocol)));
            if (status != 0)
                throw new StepFailedException(stepDesc, "downloading the TC protocol failed with status " + status);
        }

        /// <summary>
        /// Adds the lid's motion faults (the TC node's ADC based motion service) to a set of events
        /// waited for.
        /// </summary>
        public static void RegisterToTcLidErrors(EventSet events)
        {
            foreach (var fault in new[] { AdcBasedMotionServiceEvents.KillSwitchStoppedMotor, AdcBasedMotionServiceEvents.NotEnoughAdcRangeToMakeMove,
                AdcBasedMotionServiceEvents.PositioningAbortedAdcChanged, AdcBasedMotionServiceEvents.AdcEncoderCountDoNotMatchCspin,
                AdcBasedMotionServiceEvents.StepLossWhileFindingThreshold })
                events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.AdcBasedMotion, (byte)fault));
        }
    }
}
