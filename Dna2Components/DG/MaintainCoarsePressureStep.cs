/*
 * Brings the coarse pressure of the fluidics controller up to a target and reports whether it got
 * there. If the first reading is already above the minimum threshold, the step succeeds without
 * pumping. Otherwise it closes the pressure valve, starts the air pump, reopens the valve and
 * polls the pressure once a second until it reaches the target or the poll count reaches _timeout.
 * The air pump is switched off before the result is checked, and a failure throws with the last
 * reading. GetOutputTargetAchieved exposes _targetAchieved as the step's output.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using DotNet.Utils;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;

#pragma warning disable 0162

namespace Dna2Components.DG
{
    public class MaintainCoarsePressureStep : IStep
    {
        public const string StepDescription = "DG - Maintain coarse pressure";
        private Dna2 _dna2;
        private readonly double _targetPressure;
        private readonly double _minThresholdPressure;
        /// <summary>
        /// Number of one-second polls, so roughly seconds; with zero or a negative value no poll
        /// runs, and a low starting pressure fails at once.
        /// </summary>
        private readonly int _timeout;
        private bool _targetAchieved;
        private bool _simulation;

        private NodeContainer DGFluidicsController;

        /// <summary>
        /// Creates a new MaintainCoarsePressure step.
        /// </summary>
        /// <param name="targetPressure">DG target pressure</param>
        /// <param name="minThresholdPressure">DG minimum threshold pressure</param>
        /// <param name="timeout">DG pressurization timeout</param>
        /// <param name="simulation">Simulation flag</param>
        public MaintainCoarsePressureStep(Dna2 dna2, double targetPressure, double minThresholdPressure, int timeout, bool simulation)
        {
            _dna2 = dna2;
            _targetPressure = targetPressure;
            _minThresholdPressure = minThresholdPressure;
            _timeout = timeout;
            _simulation = simulation;
        }

        public bool GetOutputTargetAchieved()
        {
            return _targetAchieved;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                await System.Threading.Tasks.Task.Run(() => MaintainCoarsePressure());
            }
            else
            {
                // In simulation mode the output reads false and no exception is thrown.
                _targetAchieved = false;
            }
        }

        private void InitializeNodes()
        {
            // Fluidics controller container
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }

        private void MaintainCoarsePressure()
        {
            _targetAchieved = false;

            Response response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarsePressure(), StepDescription, "getting the coarse pressure");
            var pressure = DG_Utils.RawToPressure(response.ParameterByNameAsDecimal("value"));
                        
            try
            {
                // Two thresholds apply: with min 10 and target 12, a reading of 11 passes at once.
                // A reading of 10 or 9 starts the pump and then needs 12 or more to pass.
                if (pressure > _minThresholdPressure)
                {
                    _targetAchieved = true;
                }
                else
                {
                    //Close valve
                    Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetPressureValve((byte)OnOff_e.OFF), StepDescription, "closing the pressure valve");
                    Thread.Sleep(500);

                    //Turn on air pump
                    Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetAirPump((byte)OnOff_e.ON), StepDescription, "turning on the air pump");
                    Thread.Sleep(500);

                    //Open valve
                    Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetPressureValve((byte)OnOff_e.ON), StepDescription, "opening the pressure valve");

                    //Maintain pressure
                    int j = 0;
                    // Each pass sleeps before it reads, so the first check comes one second after
                    // the valve opens; _targetAchieved turns true on the first reading at or above
                    // _targetPressure.
                    while (!_targetAchieved && j < _timeout)
                    {
                        Thread.Sleep(1000);
                        j++;

                        response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarsePressure(), StepDescription, "getting the coarse pressure");
                        pressure = DG_Utils.RawToPressure(response.ParameterByNameAsDecimal("value"));
                        _targetAchieved = pressure >= _targetPressure;
                    }
                }
            }
            finally
            {
                //Turn off air pump
                Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.SetAirPump((byte)OnOff_e.OFF), StepDescription, "turning off the air pump");
            }

            // The pump is switched off before this check, so it is off on success or timeout, and
            // also when an API error ends the pumping early.
            if (!_targetAchieved)
            {
                // pressure holds the last reading taken, which is the starting reading if no poll
                // ran.
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, string.Format("Coarse pressure only reached {0} psi.  Target pressure = {1} psi", pressure, _targetPressure));
            }
        }

    }
}
