/*
 * Runs a timed pressure vent of the DG oil path. Outside simulation, Execute builds the two
 * controller nodes and then runs VentDGPressure on a thread-pool thread. VentDGPressure first
 * reads the proportional valve's initial DAC value. It then switches the oil trimming selector to
 * pressure, drives the valve to a fixed DAC of 3500, and opens the oil bottle and head oil valves.
 * After 45 seconds it reverses each of those settings in the same order and writes back the DAC
 * value it read at the start. In simulation Execute returns at once without any hardware call.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class VentDGWhenNoOilInReserviorStep : IStep
    {
        /// <summary>
        /// The same text is the factory's Description and the prototype's ToString, and it is
        /// passed to every CheckForApiError call to tag the action being performed.
        /// </summary>
        public const string StepDescription = "DG - Vent pressure - only when oil reservior is dry";
        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Both node containers stay null until InitializeNodes runs, so VentDGPressure must only
        /// be called after it.
        /// </summary>
        private NodeContainer DGFluidicsController;
        private NodeContainer DGLocalController;

        public VentDGWhenNoOilInReserviorStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // When the simulation flag is set, nothing is touched and the task completes
            // immediately.
            if (_simulation != true)
            {
                //DG FLUIDICS
                InitializeNodes();
                // Task.Run keeps the blocking controller calls and the 45-second Thread.Sleep off
                // the caller's thread; the returned task finishes only after the whole vent
                // sequence.
                await Task.Run(() => VentDGPressure());
                return;
            }
        }

        private void InitializeNodes()
        {
            this.DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
            this.DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }


        /// <summary>
        /// The close half mirrors the open half call for call, so adding a valve to one half needs
        /// the matching change in the other. The fixed 45000 ms sleep is the only vent duration.
        /// </summary>
        private void VentDGPressure()
        {
            // Gets the initial DAC value
            var DACVal = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.InitialDacValue(),
                StepDescription, "Getting DAC initial value");
            // The initial value is read before anything is changed so the closing step can restore
            // it. The fractional part of the decimal is dropped by the ushort cast.
            var initialDACvalue = (ushort)DACVal.GetFirstAsDecimal();

            //Setting oil trimming selector to pressure
            Dna2DLib.Utils.CheckForApiError(
                DGFluidicsController.DGOilTrimming.SetOilTrimmingPressureVacuumSelector(1),
                StepDescription, "setting oil trimming selector to pressure");

            //Opening oil trimming proportional valve
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetDac((ushort)3500),
                StepDescription, "opening the oil trimming proportional valve");

            //opening oil bottle pressure valve
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilBottlePressureValve(1),
                StepDescription, "opening the oil bottle pressure valve");

            //opening head pressure valve
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.SetHeadOilValve(1), StepDescription,
                "opening the DG head oil valve");

            //wait 45 seconds 
            System.Threading.Thread.Sleep(45000);


            //setti oil trimming selector to vacuum
            Dna2DLib.Utils.CheckForApiError(
                DGFluidicsController.DGOilTrimming.SetOilTrimmingPressureVacuumSelector(0), StepDescription,
                "setting oil trimming selector to vacuum");


            //closing the oil trimming proportional valve
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetDac(initialDACvalue),
                StepDescription, "closing the oil trimming proportional valve");

            //closing oil bottle pressure valve
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.SetOilBottlePressureValve(0),
                StepDescription, "closing the oil bottle pressure valve");

            //close head pressure valve
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.SetHeadOilValve(0), StepDescription,
                "closing the DG head oil valve");
        }
    }
}
