using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Dna2Components.DR
{
    /// <summary>
    /// Factory to configure and create a GetDrWiperValueStep.
    /// </summary>
    public class GetDrWiperValueStepFactory : StepInterfaces.IStepFactory
    {
        #region Fields
        private Dna2 _dna2;
        #endregion

        #region Properties
        /// <summary>
        /// Gets a short description of the GetDrWiperValueStep.
        /// </summary>
        public string Description
        {
            get
            {
                return "DR - Get wiper value";
            }
        }
        #endregion

        #region Constructors
        internal GetDrWiperValueStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates a new instance of a GetDrWiperValueStepPrototype.
        /// </summary>
        /// <returns>The created step.</returns>
        public IStepPrototype CreateNew()
        {
            return new GetDrWiperValueStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes a GetDrWiperValueStepPrototype.
        /// </summary>
        /// <param name="dataStream">Stream to read serialized data from.</param>
        /// <param name="fileServices">The file services to use in deserializing the GetDrWiperValueStep.</param>
        /// <returns>The deserialized GetDrWiperValueStepPrototype.</returns>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            // XmlSerializer needs the public parameterless constructor, so the Dna2 handle is
            // never part of the stream and must be attached after reading.
            var serializer = new XmlSerializer(typeof(GetDrWiperValueStepPrototype));
            var serializable = serializer.Deserialize(dataStream) as GetDrWiperValueStepPrototype;
            // The "as" cast yields null if the stream holds another type, which makes this line
            // throw rather than return a step with no instrument handle.
            serializable.Dna2 = _dna2;

            return serializable;
        }
        #endregion

        #region Nested types
        /// <summary>
        /// Nested class that defines a GetDrWiperValueStep.
        /// </summary>
        public class GetDrWiperValueStepPrototype : IStepPrototype
        {
            #region FIeld
            /// <summary>
            /// The instrument handle is runtime state and must not reach the saved sequence file;
            /// only public settable properties such as Simulation are written.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            #endregion

            #region Property
            /// <summary>
            /// Write-only so the factory can inject the handle after deserialization without
            /// exposing it to the property grid or the serializer.
            /// </summary>
            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            /// <summary>
            /// SimulationFlag lets the sequence runner find and set this flag for the whole
            /// sequence.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }
            #endregion

            public override string ToString()
            {
                return "DR - Get wiper value";
            }

            #region Constructor
            public GetDrWiperValueStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Required by XmlSerializer; a prototype built this way has no Dna2 until the factory
            /// assigns one.
            /// </summary>
            public GetDrWiperValueStepPrototype() { }
            #endregion

            #region Methods
            /// <summary>
            /// Instantiates a new wiper value step.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {

                var step = new GetDrWiperValueStep(_dna2, Simulation);
                // The step's WiperValue output is declared here so later steps can bind to it
                // before this step runs.
                visitor.DeclareDoubleOutput(step.WiperValue, "DR Wiper Value (volts)", true);


                return step;
            }

            /// <summary>
            /// Serializes this prototype.
            /// </summary>
            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                // Serializes only public read/write properties, so any new setting must be a
                // public property to survive save and load.
                var serializer = new XmlSerializer(typeof(GetDrWiperValueStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
        #endregion
    }
}
