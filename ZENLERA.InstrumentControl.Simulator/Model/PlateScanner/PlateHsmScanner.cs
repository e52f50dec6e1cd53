/*
 * Manages simulated plate slots, each driven by its own inbox state machine that the injected
 * factory builds from the configured PlateInfo. StartScanning asks the slot chooser for one
 * non-busy slot and tells that slot's state machine to scan. RemovePlate publishes a remove-plate
 * event on the shared QF instance, sending it to a slot that is still allocating when there is
 * one. The m_PlateStates map is filled once in the constructor and then only read, and Plates
 * returns the config's PlateInfos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing;
using qf4net;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.PlateInfo;


namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanner
{
    public class PlateHsmScanner : IPlateScanner
    {
        private readonly InstrumentControlConfig m_Config;
        private readonly ILogger m_Logger;
        private readonly IPlateSlotChooser m_Chooser;

        private readonly IDictionary<Slots, IInboxHsm> m_PlateStates =
            new Dictionary<Slots, IInboxHsm>();

        public PlateHsmScanner(InstrumentControlConfig config, ILogger logger, IPlateSlotChooser chooser, Func<PlateInfo, Slots, IInboxHsm> inboxHsmFactory)
        {
            m_Config = config;
            m_Logger = logger;
            m_Chooser = chooser;
            var plates = m_Config.PlateInfos;
            // Slots are made by casting 0 to Count-1, so PlateInfos must hold keys for exactly
            // those values, or the indexer throws.
            for (int i = 0; i < m_Config.PlateInfos.Count; i++)
            {
                var slot = (Slots) i;
                var hsmPlate = inboxHsmFactory(plates[slot], slot);
                m_PlateStates.Add(slot, hsmPlate);
                // Each state machine starts as soon as it is built, given 20 + i, so slot 0 gets
                // 20 and slot 1 gets 21.
                hsmPlate.Start(20 + i);
            }
        }

        public IDictionary<Slots, PlateInfo> Plates
        {
            get
            {
                return m_Config.PlateInfos;
            }
        }

        /// <summary>
        /// Lists slots whose state machine is not busy, in the dictionary's enumeration order. An
        /// empty result means every inbox is busy.
        /// </summary>
        public IEnumerable<Slots> GetAvailablePlateSlots()
        {
            var availableSlots = new List<Slots>();
            foreach (var item in m_PlateStates)
            {
                if (item.Value.InboxBusy == false)
                {
                    availableSlots.Add(item.Key);
                }
            }

            return availableSlots;
        }

        /// <summary>
        /// Accepts the removal without acting on it and always reports no error.
        /// </summary>
        public IErrorResult PlateRemoved(IInstrumentAPI sim, Slots slot)
        {
            return new NoErrorResult();
        }

        public IErrorResult RemovePlate(IInstrumentAPI sim, Slots slot)
        {
            //Raise an inner signal to request a remove plate event to the correct HSM
            var rmChosenSlot = Slots.NONE;
            // Only the first allocating slot found is used, even when several are allocating.
            foreach (var item in m_PlateStates)
            {
                if (item.Value.InboxAllocating)
                {
                    rmChosenSlot = item.Key;
                    break;
                }
            }
            if (rmChosenSlot != Slots.NONE)
            {
                //Plate was being scanned don't remove but pick another
                QF.Instance.Publish(new SlotEvent(rmChosenSlot, QpSignals.PROC_REMOVE_PLATE));
            }
            else
            {
                QF.Instance.Publish(new SlotEvent(slot, QpSignals.PROC_REMOVE_PLATE));
            }
                        
            // Publishing does not wait for the state machine, so the result is no error whichever
            // slot received the event.
            return new NoErrorResult();
        }

        public IErrorResult StartScanning(IInstrumentAPI sim)
        {
            // The list is built before choosing, so an empty set returns NoSlotsAvailableError
            // without calling the chooser.
            var availableSlots = GetAvailablePlateSlots().ToList();
            if (!availableSlots.Any())
            {
                return new NoSlotsAvailableError();
            }
            
            var chosenSlot = m_Chooser.PickAvailableSlot(availableSlots);
            // Accepts only real slots up to SLOT_4. NONE or any higher value falls through to
            // InvalidPlateSlotError with the slot count and the rejected slot.
            if (chosenSlot != Slots.NONE && chosenSlot <= Slots.SLOT_4)
            {
                m_Logger.LogMessage("Attempting to find plate in slot: " + chosenSlot.ToString());
                return m_PlateStates[chosenSlot].StartScanning();
            }
            return new InvalidPlateSlotError(m_PlateStates.Count, chosenSlot);
        }
    }
}
