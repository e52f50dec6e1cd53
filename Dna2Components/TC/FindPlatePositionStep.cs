/*
 * Moves the TC axis toward a plate until the lid load cell reports a set force, then reports the
 * lid position where that force was reached. Execute first reads the TC settings: direction, mm
 * per step, microsteps per step, approach position, homing and approach speeds, and volts per
 * pound. It uses them for one fast move, then repeats one full step at a time while it compares
 * load-cell voltage against the starting reading. The factory creates or deserializes a prototype,
 * and the prototype builds the step and declares its position output.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using Dna2DLib;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.TC
{
    public class FindPlatePositionStep : IStep
    {
        /// <summary>
        /// Shared by error reports, the factory Description and the prototype ToString, so changing
        /// it changes the text in all of them.
        /// </summary>
        public const string StepDescription = "Determine the lid position where the plate should be encountered";

        private Dna2 _dna2;
        private readonly double _plateFoundForce;
        /// <summary>
        /// Written only as the last action of a non-simulated Execute, so it stays 0 in simulation
        /// or when Execute throws earlier.
        /// </summary>
        private double _plateFoundLocation;
        private bool _simulation;

        /// <summary>
        /// Rebuilt by InitializeNodes on each non-simulated run; every TC call in Execute depends
        /// on it having been set there first.
        /// </summary>
        private NodeContainer TCLocalController;


        public FindPlatePositionStep(Dna2 dna2, double plateFoundForce, bool simulation)
		{
            _dna2 = dna2;
            _plateFoundForce = plateFoundForce;
            _simulation = simulation;
        }

        public double GetOutputPlateFoundLocation()
        {
            return _plateFoundLocation;
        }

        /// <summary>
        /// In simulation nothing is moved or read, and the plate found location stays 0.
        /// </summary>
        public async Task Execute()
        {
            if (_simulation)
                return;
            // Must run before any service call, because it creates TCLocalController and throws
            // StepFailedException when any of the three services it uses is missing.
            InitializeNodes();

            // The 15 second timer starts here, so the settings reads below use up part of the time
            // allowed for the first move.
            var cts = new CancellationTokenSource(15000);
            var directionToMoveOutOfFlagResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TcService.DirectionToMoveOutOfFlag(),
                StepDescription, "getting TC direction to move out of flag");
            // The same direction byte is used for the fast move and for every approach step, so
            // both moves go the same way.
            var directionToMove = directionToMoveOutOfFlagResponse.ParameterByNameAsDecimal("DirectionToMoveOutOfFlag");

            var mmPerStepResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TcService.MmPerStep(),
                StepDescription, "getting the TC mm/step");
            double mmPerStep = mmPerStepResponse.ParameterByNameAsDecimal("MmPerStep");

            var microStepsPerStepResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.Axis.MicroStepPerStep(),
                StepDescription, "getting microstep/step");
            var microStepsPerStep = (ushort)microStepsPerStepResponse.ParameterByNameAsDecimal("MicroStepPerStep");

            var stepsPerApproachPositionResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TcService.ApproachPosition(),
                StepDescription, "getting the TC approach position");
            double stepsPerApproachPosition = stepsPerApproachPositionResponse.ParameterByNameAsDecimal("ApproachPosition");

            var homingSpeedResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TcService.HomingSpeed(),
                StepDescription, "getting the TC homing speed");
            double homingSpeed = homingSpeedResponse.ParameterByNameAsDecimal("HomingSpeed");

            // Converts a linear speed into microsteps: for example homingSpeed 5 and mmPerStep 0.5
            // give 10 steps, and times 16 microsteps gives 160, then cast to ushort.
            ushort initialSpeed = (ushort)((homingSpeed / mmPerStep) * microStepsPerStep);
            // The cast to uint applies before the multiply, so whole steps are truncated first:
            // approach 10.3 with mmPerStep 0.5 gives 20.6, which becomes 20, and times 16 gives
            // 320 microsteps.
            var initialSteps = (uint)(stepsPerApproachPosition / mmPerStep) * microStepsPerStep;

            var approachSpeedResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TcService.ApproachSpeed(),
                StepDescription, "getting the TC approach speed");
            double approachSpeed = approachSpeedResponse.ParameterByNameAsDecimal("ApproachSpeed");
            ushort approachSpeedNormalized = (ushort)((approachSpeed / mmPerStep) * microStepsPerStep);

            // The fast move to the approach position, at homing speed, before any force is
            // measured.
            await MoveAsync(NodeIds.TCLocalController, TCLocalController.Axis, (byte)directionToMove, initialSteps, initialSpeed, cts.Token);

            var voltsPerLbResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb(),
                    StepDescription, "getting volts/lb");
            double voltsPerLb = voltsPerLbResponse.ParameterByNameAsDecimal("VoltsPerLb");

            var readForceResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(),
                    StepDescription, "getting TC loadcell value");
            // This reading is the zero reference, so force is measured relative to the load after
            // the fast move, not in absolute terms.
            double startingVoltage = readForceResponse.ParameterByNameAsDecimal("Value");
            double minVoltage = startingVoltage;
            // Always 0 here because minVoltage equals startingVoltage, so the loop runs at least
            // once whenever _plateFoundForce is above 0.
            double forceInPounds = (minVoltage - startingVoltage) / voltsPerLb;

            // One 5 second timer covers the whole approach loop rather than each step, so all the
            // steps together must settle within it.
            var approachCts = new CancellationTokenSource(5000);
            // Force is positive only when the reading rises above the start. For example, a start
            // of 1.00 V, 0.2 V/lb and a reading of 1.25 V give 1.25 lbf, which ends the loop at
            // the default threshold of 1.
            while (forceInPounds < _plateFoundForce)
            {
                //one full step per iteration
                await MoveAsync(NodeIds.TCLocalController, TCLocalController.Axis, (byte)directionToMove, microStepsPerStep, approachSpeedNormalized, approachCts.Token);

                readForceResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(),
                StepDescription, "getting TC loadcell value");
                minVoltage = readForceResponse.ParameterByNameAsDecimal("Value");

                forceInPounds = (minVoltage - startingVoltage) / voltsPerLb;
            }

            // determine logical location of the plate on lid
            var locationResponse = Dna2DLib.Utils.CheckForApiError(TCLocalController.Axis.CurrentLogicalPosition(),
                    StepDescription, "getting the current logical position from the motor");
            // Turns the motor microstep count into lid position: StepCount 480 with 16 microsteps
            // gives 30 steps, and times mmPerStep 0.5 gives 15.
            _plateFoundLocation = (locationResponse.ParameterByNameAsDecimal("StepCount") / microStepsPerStep) * (double)mmPerStep;
        }

        private void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            if (TCLocalController.TCLocalController == null)
                throw new StepFailedException(StepDescription, "TCLocalController service not available.");

            if (TCLocalController.TcService == null)
                throw new StepFailedException(StepDescription, "TcService service not available.");

            if (TCLocalController.Axis == null)
                throw new StepFailedException(StepDescription, "Axis service not available.");
        }

        /// <summary>
        /// The axis command is sent first and then the method waits for the position-change event.
        /// It returns only after that event arrives; when the token cancels the wait first, the step fails.
        /// </summary>
        private async Task MoveAsync(NodeIds nodeId, Axis axis, byte direction, uint steps, ushort speed,
            CancellationToken cancellationToken)
        {
            axis.PositionAtConstantSpeed(direction, speed, steps);
            // Matches the AxisSettled event of the Axis service on the given node, and the wait
            // below completes on that event.
            var moveEvent = new Event(nodeId, ServiceTypes.Axis, (byte)AxisEvents.AxisSettled);
            if (!await _dna2.Callback.WaitForEvent(moveEvent, cancellationToken))
                throw new StepFailedException(StepDescription, "Timeout while waiting for the axis to settle.");
        }
    }




    /// <summary>
    /// Holds the Dna2 link so that each prototype it creates or deserializes can build steps tied
    /// to it.
    /// </summary>
    public class FindPlatePositionStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => FindPlatePositionStep.StepDescription;

        internal FindPlatePositionStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new FindPlatePositionStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(FindPlatePositionStepPrototype));
            // The stream must hold a FindPlatePositionStepPrototype. The Dna2 link is not in the
            // XML, so it is attached again here.
            var step = serializer.Deserialize(dataStream) as FindPlatePositionStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// Holds the user-editable settings, Simulation and PlateFoundForce, which are saved as
        /// XML, and turns them into a runnable step.
        /// </summary>
        public class FindPlatePositionStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;


            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Force Indicating Plate Found (lbf)")]
            public double PlateFoundForce { get; set; }

            public override string ToString()
            {
                return FindPlatePositionStep.StepDescription;
            }

            /// <summary>
            /// Internal and set-only, so XmlSerializer leaves it out. The factory uses it to
            /// reattach Dna2 after deserializing.
            /// </summary>
            internal Dna2 Dna2 { set => _dna2 = value; }

            public FindPlatePositionStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor. It sets the threshold default of
            /// 1, which a stored value replaces when one is deserialized.
            /// </summary>
            public FindPlatePositionStepPrototype()
            {
                PlateFoundForce = 1;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new FindPlatePositionStep(_dna2, PlateFoundForce, Simulation);
                // Declares the getter as a method group, so the output is read from the step when
                // it is called, after Execute, and not when the step is built.
                visitor.DeclareDoubleOutput(step.GetOutputPlateFoundLocation, "Lid position where plate should be encountered", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(FindPlatePositionStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
