/*
 * Teaches the waste level sensor by pulsing its teach input. Teach mode is switched on, held for
 * the configured time, switched off, and then followed by a second wait of the same length. In
 * simulation, Execute skips all of this. Otherwise it builds the node container and runs the
 * blocking sequence on a thread-pool task, so the sleeps do not hold the caller's thread.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Dna2Components.BottleFanController
{
    public class TeachWasteLevelSensorStep : IStep
    {
        public const string StepDescription = "BottleFanController - Teach waste level sensor full/empty setting.";

        private Dna2 _dna2;
        /// <summary>
        /// Milliseconds passed to Thread.Sleep twice, so the step takes about double this value;
        /// for example, 5000 gives roughly 10 seconds.
        /// </summary>
        private readonly int _signalDuration;
        private bool _simulation;
        private NodeContainer BottleAndFanController;

        public TeachWasteLevelSensorStep(Dna2 dna2, int signalDuration, bool simulation)
        {
            _dna2             = dna2;
            _signalDuration   = signalDuration;
            _simulation       = simulation;
        }

        /// <summary>
        /// The async to start the step
        /// </summary>
        /// <returns></returns>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                await System.Threading.Tasks.Task.Run(() => TeachWasteLevelSensor());
            }
        }

        private void InitializeNodes()
        {
            BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
        }

        private void TeachWasteLevelSensor()
        {
            Utils.CheckForApiError(this.BottleAndFanController.BottleAndFanController.SetLiquidLevelSensorTeach((byte)OnOff_e.ON),
                                   StepDescription, "turning on the level sensor teach mode");

            Thread.Sleep(_signalDuration);

            Utils.CheckForApiError(this.BottleAndFanController.BottleAndFanController.SetLiquidLevelSensorTeach((byte)OnOff_e.OFF),
                                   StepDescription, "turning off the level sensor teach mode");

            Thread.Sleep(_signalDuration);
        }
    }
}
