using StepInterfaces;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.DiagnosticDevices
{
    /// <summary>
    /// This step reads a single pressure value from the Mensor and publishes it as a double output.
    /// </summary>
    public class Mensor_ReadPressureStep : IStep
    {
        // Prototype items
        public const string StepDescription = "Mensor - Read Pressure";

        private Mensor _mensor;
        private bool _simulation;

        // Output items
        private double _outputPressure;

        /// <summary>
        /// Constructor for StepWithIOPrototype. Do NOT do anything significant in this constructor
        /// it should only be wiring things up.
        /// </summary>
        /// <param name="mensor"></param>
        /// <param name="simulation"></param>
        public Mensor_ReadPressureStep(Mensor mensor, bool simulation)
        {
            _mensor = mensor;
            _simulation = simulation;
        }

        /// <summary>
        /// This method is the producer given to DeclareDoubleOutput, and it returns 0 until Execute
        /// has completed once.
        /// </summary>
        public double GetOutputOutputPressure()
        {
            return _outputPressure;
        }

        /// <summary>
        /// Entry point for the step, this gets called to run the step.
        /// </summary>
        /// <returns>A task, since it's an asyncronous function</returns>
        public async Task Execute()
        {
            // A Mensor of a simulated context answers 0 without a device.
            _outputPressure = await _mensor.Read();            
        }
    }

    public class Mensor_ReadPressureStepFactory : IStepFactory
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
                return (Mensor_ReadPressureStep.StepDescription);
            }
        }

        internal Mensor_ReadPressureStepFactory(Mensor mensor)
        {
            _mensor = mensor;
        }

        /// <summary>
        /// Creates a New instance of this step, with all the Prototype bits initialized.
        /// </summary>
        /// <returns>Configured Prototype Step</returns>
        public IStepPrototype CreateNew()
        {
            return new Mensor_ReadPressureStepPrototype(_mensor);
        }

        /// <summary>
        /// Creates a Fully configured step from a serialized XML representation of the Prototype
        /// </summary>
        /// <param name="dataStream">The stream to read from</param>
        /// <param name="fileServices">Relevant services for serialization</param>
        /// <returns>A fully configured StepPrototype</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Mensor_ReadPressureStepPrototype));
            var p = serializer.Deserialize(dataStream) as Mensor_ReadPressureStepPrototype;
            // The Mensor reference is reattached after XML loading because it is never serialized;
            // a wrong root element makes p null and this line throws.
            p.Mensor = _mensor;
            return (p);
        }

        public class Mensor_ReadPressureStepPrototype : IStepPrototype
        {
            // Prototype items
            [NonSerialized]
            private Mensor _mensor;
            internal Mensor Mensor { set { _mensor = value; } }

            private bool _simulation;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get { return _simulation; } set { _simulation = value; } }


            public override string ToString()
            {
                return (Mensor_ReadPressureStep.StepDescription);
            }

            /// <summary>
            /// Normal constructor
            /// </summary>
            /// <param name="mensor"></param>
            public Mensor_ReadPressureStepPrototype(Mensor mensor): this()
            {
                _mensor = mensor;
            }

            /// <summary>
            ///  Used when deserializing
            /// </summary>
            public Mensor_ReadPressureStepPrototype()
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
                Mensor_ReadPressureStep step = new Mensor_ReadPressureStep(
                    _mensor,
                    Simulation
                    );

                // The label states the unit as PSI; consumers reading this output rely on that
                // unit.
                visitor.DeclareDoubleOutput(step.GetOutputOutputPressure, "Pressure (PSI)", true);

                return step;
            }

            /// <summary>
            /// Serializes this step to the provided stream in XML format.
            /// </summary>
            /// <param name="dataStream">Destination to write to</param>
            /// <param name="fileServices">Relevant services provided in case this function decided to serialize to a separate file</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Mensor_ReadPressureStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

    }
}
