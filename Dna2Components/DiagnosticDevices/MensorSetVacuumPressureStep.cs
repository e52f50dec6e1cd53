using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.DiagnosticDevices
{
    /// <summary>
    /// This step puts the controller in Control mode, applies a setpoint and waits for it to
    /// settle, either failing or continuing on timeout.
    /// </summary>
    public class MensorSetVacuumPressureStep : IStep
    {
        // Prototype items
        public const string StepDescription = "Mensor - Set Vacuum/Pressure";

        private readonly Mensor _mensor;
        private readonly double _desiredPressure;
        private readonly double _pressureSetTimeout;
        private readonly bool _shouldTimeoutFailStep;

        /// <summary>
        /// Constructor for StepWithIOPrototype. Do NOT do anything significant in this constructor
        /// it should only be wiring things up.
        /// </summary>
        /// <param name="mensor"></param>
        /// <param name="desiredPressure"></param>
        /// <param name="pressureSetTimeout"></param>
        /// <param name="shouldTimeoutFailStep"></param>
        public MensorSetVacuumPressureStep(Mensor mensor, double desiredPressure, double pressureSetTimeout, bool shouldTimeoutFailStep)
        {
            _mensor = mensor;
            _desiredPressure = desiredPressure;
            _pressureSetTimeout = pressureSetTimeout;
            _shouldTimeoutFailStep = shouldTimeoutFailStep;
        }

        /// <summary>
        /// Entry point for the step, this gets called to run the step.
        /// </summary>
        /// <returns>A task, since it's an asyncronous function</returns>
        public async Task Execute()
        {
            try
            {
                // The mode is set before the setpoint so that the controller actively drives
                // toward it; reversing the order would only write a setpoint.
                await _mensor.SetMode(Mensor.Modes.Control);
                // The timeout is configured in seconds and passed in milliseconds; 2.5 s becomes
                // 2500 ms. Casting to int truncates fractions of a millisecond.
                await _mensor.SetPointWaitForStable(_desiredPressure, (int)(_pressureSetTimeout*1000));
            }
            catch(TimeoutException)
            {
                // When failure on timeout is off, the step ends normally even though the pressure
                // may not have settled.
                if (_shouldTimeoutFailStep)
                    throw new StepFailedException(StepDescription, "Timeout waiting for Mensor to stabilize");
                //Exception thrown by the device if it times out: just continue
            }
        }
    }


    public class MensorSetVacuumPressureStepFactory : IStepFactory
    {
        // Use our function to return the Step's description.

        private Mensor _mensor;

        /// <summary>
        /// Gets the basic description of this step.
        /// </summary>
        public string Description
        {
            get
            {
                return (MensorSetVacuumPressureStep.StepDescription);
            }
        }

        internal MensorSetVacuumPressureStepFactory(Mensor mensor)
        {
            _mensor = mensor;
        }

        /// <summary>
        /// Creates a New instance of this step, with all the Prototype bits initialized.
        /// </summary>
        /// <returns>Configured Prototype Step</returns>
        public IStepPrototype CreateNew()
        {
            return new MensorSetVacuumPressureStepPrototype(_mensor);
        }

        /// <summary>
        /// Creates a Fully configured step from a serialized XML representation of the Prototype
        /// </summary>
        /// <param name="dataStream">The stream to read from</param>
        /// <param name="fileServices">Relevant services for serialization</param>
        /// <returns>A fully configured StepPrototype</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MensorSetVacuumPressureStepPrototype));
            var p = serializer.Deserialize(dataStream) as MensorSetVacuumPressureStepPrototype;
            p.Mensor = _mensor;
            return (p);
        }
    }

    /// <summary>
    /// Unlike the other prototypes, this one sits at namespace level rather than nested in its
    /// factory.
    /// </summary>
    public class MensorSetVacuumPressureStepPrototype : IStepPrototype
    {
        // Prototype items
        [NonSerialized]
        private Mensor _mensor;
        internal Mensor Mensor { set { _mensor = value; } }

        [DisplayName("Desired pressure [psi]")]
        public double DesiredPressure { get; set; }

        [DisplayName("Pressure set timeout [s]")]
        public double PressureSetTimeout { get; set; }

        [DisplayName("Should timeout fail step?")]
        public bool ShouldTimeoutFailStep { get; set; }        

        public override string ToString()
        {
            return (MensorSetVacuumPressureStep.StepDescription);
        }

        /// <summary>
        /// Normal constructor
        /// </summary>
        internal MensorSetVacuumPressureStepPrototype(Mensor mensor): this()
        {
            _mensor = mensor;
        }

        /// <summary>
        ///  Used when deserializing
        /// </summary>
        public MensorSetVacuumPressureStepPrototype()
        {
            DesiredPressure = 0;
            PressureSetTimeout = 0;
            // Failing on timeout is the default, so a file without this element keeps strict
            // behaviour.
            ShouldTimeoutFailStep = true;
        }

        /// <summary>
        /// Run during the Read-Inspect-Modify phase (at the end). This gives the chance
        /// to create any data passing structures that will be shared with subsequent steps.
        /// Declare_Output isn't called here because these producer functions won't be called
        /// if the step isn't run.
        /// </summary>
        /// <param name="visitor">A structure that exposes the methods the prototype can call to declare
        /// its output values.</param>
        public IStep Instantiate(IInstantiationVisitor visitor)
        {
            MensorSetVacuumPressureStep step = new MensorSetVacuumPressureStep(
                _mensor,
                DesiredPressure,
                PressureSetTimeout,
                ShouldTimeoutFailStep
                );

            

            return step;
        }

        /// <summary>
        /// Serializes this step to the provided stream in XML format.
        /// </summary>
        /// <param name="dataStream">Destination to write to</param>
        /// <param name="fileServices">Relevant services provided in case this function decided to serialize to a separate file</param>
        public void Serialize(Stream dataStream, ISerializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MensorSetVacuumPressureStepPrototype));
            serializer.Serialize(dataStream, this);
        }
    }
}
