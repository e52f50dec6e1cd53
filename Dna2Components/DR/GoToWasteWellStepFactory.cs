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
    /// Factory to configure and create a GoToWasteWellStep.
    /// </summary>
    public class GoToWasteWellStepFactory : StepInterfaces.IStepFactory
    {
        #region Fields
        private Dna2 _dna2;
        #endregion

        #region Properties
        /// <summary>
        /// Gets a short description of the GoToWasteWellStep.
        /// </summary>
        public string Description
        {
            get
            {
                return "DR - Go to the waste well";
            }
        }
        #endregion

        #region Constructors
        internal GoToWasteWellStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates a new instance of a GoToWasteWellStepPrototype.
        /// </summary>
        /// <returns>The created step.</returns>
        public IStepPrototype CreateNew()
        {
            return new GoToWasteWellStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes a GoToWasteWellStepPrototype.
        /// </summary>
        /// <param name="dataStream">Stream to read serialized data from.</param>
        /// <param name="fileServices">The file services to use in deserializing the GoToWasteWellStep.</param>
        /// <returns>The deserialized GoToWasteWellStepPrototype.</returns>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GoToWasteWellStepPrototype));
            var serializable = serializer.Deserialize(dataStream) as GoToWasteWellStepPrototype;
            serializable.Dna2 = _dna2;

            return serializable;
        }
        #endregion

        #region Nested types
        /// <summary>
        /// Nested class that defines a GoToWasteWellStep.
        /// </summary>
        public class GoToWasteWellStepPrototype : IStepPrototype
        {
            #region FIeld
            [NonSerialized]
            private Dna2 _dna2;

            #endregion

            #region Property
            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }
            #endregion

            public override string ToString()
            {
                return "DR - Go to the waste well";
            }

            #region Constructor
            public GoToWasteWellStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public GoToWasteWellStepPrototype() { }
            #endregion

            #region Methods
            /// <summary>
            /// Instantiates a new waste well step.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {

                var step = new GoToWasteWellStep(_dna2, Simulation);

                return step;
            }

            /// <summary>
            /// Serializes this prototype.
            /// </summary>
            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(GoToWasteWellStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
        #endregion
    }
}
