/*
 * Event data naming the HwModule and slot that were granted access; both are set once in the
 * constructor and are read-only afterwards.
 */
using PriviNor.ddPCR.Shared.Data;
using PriviNor.ddPCR.Shared.Model;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using System;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public class HwModuleAccessGrantedEventArgs : EventArgs
    {
        public HwModule Module { get; }
        public Slots Slot { get; }

        public HwModuleAccessGrantedEventArgs(HwModule module, Slots slot)
        {
            Module = module;
            Slot = slot;
        }
    }
}
