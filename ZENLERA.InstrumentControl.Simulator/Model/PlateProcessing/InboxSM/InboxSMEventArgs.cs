/*
 * Event data for the inbox states. ScanningEventArgs holds the slot and is the root of the
 * slot-carrying types: loading and removing args derive from it, loaded and aborted args derive
 * from loading, and removed args derive from removing. ScannedEventArgs instead carries the
 * scanned PlateInfo.
 */
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data;
using System;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public class ScanningEventArgs : EventArgs
    {
        public Slots Slot { get; }
        public ScanningEventArgs(Slots slot)
        {
            Slot = slot;
        }
    }

    public class ScannedEventArgs : EventArgs
    {
        public PlateInfo Plate { get; }
        public ScannedEventArgs(PlateInfo plate)
        {
            Plate = plate;
        }
    }

    public class LoadingEventArgs : ScanningEventArgs
    {
        public LoadingEventArgs(Slots slot) : base(slot)
        {
        }
    }

    /// <summary>
    /// Because LoadedEventArgs is a LoadingEventArgs, a type test for loading args also matches
    /// loaded and aborted args, so test the derived types first.
    /// </summary>
    public class LoadedEventArgs : LoadingEventArgs
    {
        public LoadedEventArgs(Slots slot) : base(slot)
        {
        }
    }

    public class LoadingAbortedEventArgs : LoadingEventArgs
    {
        public AbortLoadOnPlateType PlateStatusReason { get; }

        public LoadingAbortedEventArgs(AbortLoadOnPlateType plateStatusReason, Slots slot) : base(slot)
        {
            PlateStatusReason = plateStatusReason;
        }
    }

    public class RemovingEventArgs : ScanningEventArgs
    {
        public RemovingEventArgs(Slots slot) : base(slot)
        {
        }
    }

    public class RemovedEventArgs : RemovingEventArgs
    {
        public RemovedEventArgs(Slots slot) : base(slot)
        {
        }
    }
}
