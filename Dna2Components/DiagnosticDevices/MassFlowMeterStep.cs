using StepInterfaces;
using StepInterfaces.Attributes;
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
    /// This step takes a fixed number of flow readings from the holder's meter and publishes their
    /// average as a double output.
    /// </summary>
    public class MassFlowMeter_ReadRateStep : IStep
    {
        // Prototype items
        public const string StepDescription = "MassFlowMeter - Read average mass flow rate (sccm)";

        private readonly bool _simulation;
        private readonly uint _numReadings;
        private readonly uint _readDelay;
        private MassFlowMeterHolder _flowMeter;

        // Output items
        private double _flowRate;


        /// <summary>
        /// Constructor for StepWithIOPrototype. Do NOT do anything significant in this constructor
        /// it should only be wiring things up.
        /// </summary>
        /// <param name="flowMeter"></param>
        /// <param name="numReadings"></param>
        /// <param name="readDelay"></param>
        public MassFlowMeter_ReadRateStep(MassFlowMeterHolder flowMeter, uint numReadings, uint readDelay, bool simulation)
        {
            _numReadings = numReadings;
            _readDelay = readDelay;
            _flowMeter = flowMeter;
            _simulation = simulation;
        }

        /// <summary>
        /// This getter is handed to the visitor as the output producer, so it returns whatever the
        /// last Execute stored, which is 0 before any run.
        /// </summary>
        public double GetOutputOutputFlowRate()
        {
            return _flowRate;
        }

        /// <summary>
        /// Entry point for the step, this gets called to run the step.
        /// </summary>
        /// <returns>A task, since it's an asyncronous function</returns>
        public async Task Execute()
        {
            // A simulated context opened no meter: the rate stays 0.
            if (_flowMeter.Simulate) return;
            // The sum is a double so that many readings add up without the integer truncation a
            // uint accumulator would cause.
            double tri = 0;
            if (_simulation)
            {
                return;
            }
            // When the reading count is zero the loop never runs and the division below yields
            // NaN, since 0.0 / 0 in double arithmetic is NaN rather than an exception.
            for (uint i = 0; i < _numReadings; ++i)
            {
                tri += _flowMeter.FlowMeter.ReadAirflow();
                // The sleep blocks the calling thread and also follows the last reading, so the
                // step takes about count × delay ms in total; for example, 10 readings at 10 ms
                // gives roughly 100 ms plus the read time.
                Thread.Sleep((int)_readDelay);
            }
            // The result is the arithmetic mean; readings of 9.8, 10.0 and 10.2 give 30.0 / 3 =
            // 10.0 sccm.
            _flowRate = tri / _numReadings;
        }
    }

    public class MassFlowMeter_ReadRateStepFactory : IStepFactory
    {
        // Use our function to return the Step's description.

        private MassFlowMeterHolder _deviceHolder;

        /// <summary>
        /// Gets the basic description of this step.
        /// </summary>
        public string Description
        {
            get
            {
                return (MassFlowMeter_ReadRateStep.StepDescription);
            }
        }

        internal MassFlowMeter_ReadRateStepFactory(MassFlowMeterHolder deviceHolder)
        {
            _deviceHolder = deviceHolder;
        }

        /// <summary>
        /// Creates a New instance of this step, with all the Prototype bits initialized.
        /// </summary>
        /// <returns>Configured Prototype Step</returns>
        public IStepPrototype CreateNew()
        {
            return new MassFlowMeter_ReadRateStepPrototype(_deviceHolder);
        }

        /// <summary>
        /// Creates a Fully configured step from a serialized XML representation of the Prototype
        /// </summary>
        /// <param name="dataStream">The stream to read from</param>
        /// <param name="fileServices">Relevant services for serialization</param>
        /// <returns>A fully configured StepPrototype</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // The device holder is not part of the XML, so it is restored from the factory right
            // after deserializing.
            XmlSerializer serializer = new XmlSerializer(typeof(MassFlowMeter_ReadRateStepPrototype));
            var p = serializer.Deserialize(dataStream) as MassFlowMeter_ReadRateStepPrototype;
            // If the stream holds a different root type, the as-cast gives null and this
            // assignment throws NullReferenceException.
            p.MassFlowMeter = _deviceHolder;
            return (p);
        }

        public class MassFlowMeter_ReadRateStepPrototype : IStepPrototype
        {
            // Prototype items
            private bool _simulation;

            /// <summary>
            /// NonSerialized is an attribute for binary serialization; XmlSerializer skips this
            /// field because it is private, not because of the attribute.
            /// </summary>
            [NonSerialized]
            private MassFlowMeterHolder _deviceHolder;

            internal MassFlowMeterHolder MassFlowMeter { set { _deviceHolder = value; } }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation
            {
                get
                {
                    return _simulation;
                }
                set
                {
                    _simulation = value;
                }
            }

            /// <summary>
            /// The number of readings to average together
            /// </summary>
            [DisplayName("Number of reading to average")]
            public uint NumberOfReading { get; set; }


            /// <summary>
            /// The amount of time to wait between consecutive readings.
            /// </summary>
            [DisplayName("Delay between readings (ms)")]
            public uint DelayBetween { get; set; }

            public override string ToString()
            {
                return (MassFlowMeter_ReadRateStep.StepDescription);
            }

            /// <summary>
            /// Normal constructor
            /// </summary>
            /// <param name="deviceHolder"></param>
            public MassFlowMeter_ReadRateStepPrototype(MassFlowMeterHolder deviceHolder)
            {
                _deviceHolder = deviceHolder;
                // New steps default to 10 readings 10 ms apart; deserialized ones take their
                // values from the XML, or 0 if an element is missing, because the parameterless
                // constructor sets nothing.
                NumberOfReading = 10;
                DelayBetween = 10;
            }

            /// <summary>
            ///  Used when deserializing
            /// </summary>
            public MassFlowMeter_ReadRateStepPrototype()
            {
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
                MassFlowMeter_ReadRateStep step = new MassFlowMeter_ReadRateStep(
                    _deviceHolder,
                    NumberOfReading,
                    DelayBetween,
                    Simulation
                );

                // The output is bound to the step instance created here, so each instantiation
                // publishes its own reading.
                visitor.DeclareDoubleOutput(step.GetOutputOutputFlowRate, "Flow Rate (SCCM)", true);

                return step;
            }

            /// <summary>
            /// Serializes this step to the provided stream in XML format.
            /// </summary>
            /// <param name="dataStream">Destination to write to</param>
            /// <param name="fileServices">Relevant services provided in case this function decided to serialize to a separate file</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(MassFlowMeter_ReadRateStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
