using StepInterfaces;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.DiagnosticDevices
{
    /// <summary>
    /// This step switches the Mensor controller into the mode chosen on the prototype.
    /// </summary>
    public class MensorSetModeStep : IStep
    {
        // Prototype items
        public const string StepDescription = "Mensor - Set Mode";

        private Mensor _mensor;
        private readonly Mensor.Modes _mode;
        private bool _simulation;
        
        /// <summary>
        /// Constructor for StepWithIOPrototype. Do NOT do anything significant in this constructor
        /// it should only be wiring things up.
        /// </summary>
        /// <param name="mensor"></param>
        /// <param name="mode"></param>
        /// <param name="simulation"></param>
        public MensorSetModeStep(Mensor mensor, Mensor.Modes mode, bool simulation)
        {
            _mensor = mensor;
            _mode = mode;
            _simulation = simulation;
        }

        /// <summary>
        /// Entry point for the step, this gets called to run the step.
        /// </summary>
        /// <returns>A task, since it's an asyncronous function</returns>
        public async Task Execute()
        {
            // A Mensor of a simulated context sends nothing.
            await _mensor.SetMode(_mode);       
        }
    }

    public class MensorSetModeStepFactory : IStepFactory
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
                return (MensorSetModeStep.StepDescription);
            }
        }

        internal MensorSetModeStepFactory(Mensor mensor)
        {
            _mensor = mensor;
        }

        /// <summary>
        /// Creates a New instance of this step, with all the Prototype bits initialized.
        /// </summary>
        /// <returns>Configured Prototype Step</returns>
        public IStepPrototype CreateNew()
        {
            return new MensorSetModeStepPrototype(_mensor);
        }

        /// <summary>
        /// Creates a Fully configured step from a serialized XML representation of the Prototype
        /// </summary>
        /// <param name="dataStream">The stream to read from</param>
        /// <param name="fileServices">Relevant services for serialization</param>
        /// <returns>A fully configured StepPrototype</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(MensorSetModeStepPrototype));
            var p = serializer.Deserialize(dataStream) as MensorSetModeStepPrototype;
            // The device reference is not written to XML and has to be reattached here, otherwise
            // Instantiate would pass a null Mensor to the step.
            p.Mensor = _mensor;
            return (p);
        }

        /// <summary>
        /// XmlSerializer needs this type to be public with a public parameterless constructor.
        /// </summary>
        public class MensorSetModeStepPrototype : IStepPrototype
        {
            // Prototype items
            [NonSerialized]
            private Mensor _mensor;

            internal Mensor Mensor { set { _mensor = value; } }

            private bool _simulation;

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get { return _simulation; } set { _simulation = value; } }

            [DisplayName("Mode")]
            public Mensor.Modes Mode { get; set; }

            public override string ToString()
            {
                return (MensorSetModeStep.StepDescription);
            }

            /// <summary>
            ///  Used when deserializing
            /// </summary>
            public MensorSetModeStepPrototype(): this(null)
            {
                
            }

            /// <summary>
            /// Normal constructor
            /// </summary>
            /// <param name="mensor"></param>
            public MensorSetModeStepPrototype(Mensor mensor)
            {
                _mensor = mensor;
                // Undefined is the starting mode, so a step that is never configured sends
                // Undefined to SetMode.
                Mode = Mensor.Modes.Undefined;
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
                MensorSetModeStep step = new MensorSetModeStep(
                    _mensor,
                    Mode,
                    Simulation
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
                XmlSerializer serializer = new XmlSerializer(typeof(MensorSetModeStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

    }
}
