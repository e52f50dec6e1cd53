/*
 * Implements the service's callback contract on the client side by recording each callback's name
 * and arguments in one list, so tests can look up calls or block until one arrives. Because the
 * behavior allows multiple concurrency and no synchronization context, callbacks may run
 * concurrently on service threads. Every access to the list therefore takes its lock, and Record
 * pulses waiters after each add. Waiting never removes a call, so one recorded call can satisfy
 * any number of waits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using ZENLERA.InstrumentControl.Service;

namespace Tests.Service
{
    /// <summary>
    /// Client side of ZENLERA.InstrumentControl.Service's callback contract: records every callback as (name, arguments).
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class CallbackRecorder : IInstrumentCallback
    {
        /// <summary>
        /// Kept in arrival order. The list is also the monitor that WaitFor sleeps on and Record
        /// pulses.
        /// </summary>
        private readonly List<KeyValuePair<string, object[]>> m_Calls = new List<KeyValuePair<string, object[]>>();

        private void Record(string name, params object[] args)
        {
            lock (m_Calls)
            {
                m_Calls.Add(new KeyValuePair<string, object[]>(name, args));
                // PulseAll wakes every waiter, since each may be waiting for a different name or
                // match.
                Monitor.PulseAll(m_Calls);
            }
        }

        public List<object[]> Calls(string name)
        {
            lock (m_Calls)
            {
                // Returns a copy made under the lock, so the caller can enumerate it while
                // callbacks keep arriving.
                return m_Calls.Where(c => c.Key == name).Select(c => c.Value).ToList();
            }
        }

        /// <summary>Waits for a callback of that name whose arguments match; null on timeout.</summary>
        public object[] WaitFor(string name, Func<object[], bool> match = null, int timeoutSeconds = 30)
        {
            // The deadline is fixed once, so waking for an unrelated call only shortens the next
            // wait instead of restarting it.
            DateTime end = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            lock (m_Calls)
            {
                while (true)
                {
                    // Calls recorded before the wait began count too, and the earliest matching
                    // one is returned.
                    var found = m_Calls.FirstOrDefault(c => c.Key == name && (match == null || match(c.Value)));
                    // A default KeyValuePair has a null Key, which tells "none found" apart from a
                    // found call that has no arguments.
                    if (found.Key != null)
                    {
                        return found.Value;
                    }
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                    {
                        return null;
                    }
                    // Monitor.Wait releases the lock while waiting, letting Record add calls, and
                    // retakes it before the list is searched again.
                    Monitor.Wait(m_Calls, left);
                }
            }
        }

        /// <summary>As WaitFor, failing the test when the callback does not arrive.</summary>
        public object[] Expect(string name, Func<object[], bool> match = null, int timeoutSeconds = 30)
        {
            object[] args = WaitFor(name, match, timeoutSeconds);
            // Fails with the callback's name in the message when WaitFor timed out.
            Xunit.Assert.True(args != null, name + " not received");
            return args;
        }

        public void BottleUpdate(BottleTags bottleTags) { Record("BottleUpdate", bottleTags); }
        public void BottlesMisplaced(BottleTags bottleTags) { Record("BottlesMisplaced", bottleTags); }
        public void DGStatusUpdate(global::Instrument.DGStatus status) { Record("DGStatusUpdate", status); }
        public void DgTimingStatusUpdate(int remainingSeconds) { Record("DgTimingStatusUpdate", remainingSeconds); }
        public void DoorStatusUpdate(global::Instrument.DoorStatus status) { Record("DoorStatusUpdate", status); }
        public void DRStatusUpdate(global::Instrument.DRStatus status) { Record("DRStatusUpdate", status); }
        public void DrTimingStatusUpdate(int remainingSeconds) { Record("DrTimingStatusUpdate", remainingSeconds); }
        public void HandlerStatusUpdate(global::Instrument.HandlerStatus status) { Record("HandlerStatusUpdate", status); }
        public void InstrumentHadError(InstrumentErrorType type, global::Instrument.InstrumentErrorCodes code) { Record("InstrumentHadError", type, code); }
        public void InstrumentClearedError(global::Instrument.InstrumentErrorCodes code) { Record("InstrumentClearedError", code); }
        public void InstrumentStatusUpdate(InstrumentStatus status) { Record("InstrumentStatusUpdate", status); }
        public void NewPlateInserted(Slots insertedSlot) { Record("NewPlateInserted", insertedSlot); }
        public void NewPlateScanned(PlateRfidTag plateTag, Slots assignedSlot) { Record("NewPlateScanned", plateTag, assignedSlot); }
        public void PlateStatusUpdate(Slots slotnum, PlateStatus status) { Record("PlateStatusUpdate", slotnum, status); }
        public void PowerButtonPushed() { Record("PowerButtonPushed"); }
        public void PriorityUpdate(List<int> priorityList) { Record("PriorityUpdate", priorityList); }
        public void RFIDStatusUpdate(RFIDStatus status) { Record("RFIDStatusUpdate", status); }
        public void SlotStatusUpdate(Slots slot, SlotLifecycleStatus status) { Record("SlotStatusUpdate", slot, status); }
        /// <summary>
        /// Only the time argument is recorded; the other readback values are dropped.
        /// </summary>
        public void TcReadbackUpdate(float time, float sampletemp, float LidTemp, float load, float encoder, ushort evnum, ushort step, ushort cycle) { Record("TcReadbackUpdate", time); }
        public void TCStatusUpdate(TCStatus status) { Record("TCStatusUpdate", status); }
        public void TcTimingDelayStatusUpdate(int remainingSeconds) { Record("TcTimingDelayStatusUpdate", remainingSeconds); }
        public void TcTimingStatusUpdate(int remainingSeconds) { Record("TcTimingStatusUpdate", remainingSeconds); }
        public void BottleVolumeUpdate(BottleVolumes bottleVolumes) { Record("BottleVolumeUpdate", bottleVolumes); }
        public void WellStatusUpdate(Slots slot, byte wellNum, WellStatus wellStatus) { Record("WellStatusUpdate", slot, wellNum, wellStatus); }
        public void NewPlateSlotAvailability(SlotAvailability availability) { Record("NewPlateSlotAvailability", availability); }
        public void CurrentCalInfo(byte[] calInfo) { Record("CurrentCalInfo", calInfo); }
        /// <summary>
        /// The cast makes the array a single argument; passed as it is, it would become the params
        /// array itself.
        /// </summary>
        public void SlotStatusSummary(SlotLifecycleStatus[] slotStatuses) { Record("SlotStatusSummary", (object)slotStatuses); }
        public void ReserveVolumesConsumableStatus(ConsumableStatus consumableStatus) { Record("ReserveVolumesConsumableStatus", consumableStatus); }
        public void QLBFileIsReadyForProcessing(string qlb_file_fullpath) { Record("QLBFileIsReadyForProcessing", qlb_file_fullpath); }
        public void PlateDoneFromSignalProcessing(string ripFolderPath) { Record("PlateDoneFromSignalProcessing", ripFolderPath); }
        public void PlateTimingStatusUpdate(Slots slot, int remainingSeconds) { Record("PlateTimingStatusUpdate", slot, remainingSeconds); }
    }
}
