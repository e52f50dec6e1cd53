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
    /// Factory to configure and create a GetReadyForPlateExchangeStep.
    /// </summary>
    public class GetReadyForPlateExchangeStepFactory : StepInterfaces.IStepFactory
    {
        #region Fields
        private Dna2 _dna2;
        #endregion

        #region Properties
        /// <summary>
        /// Gets a short description of the GetReadyForPlateExchangeStep.
        /// </summary>
        public string Description
        {
            get
            {
                return "DR - Get ready for plate exchange";
            }
        }
        #endregion

        #region Constructors
        internal GetReadyForPlateExchangeStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates a new instance of a GetReadyForPlateExchangeStepPrototype.
        /// </summary>
        /// <returns>The created step.</returns>
        public IStepPrototype CreateNew()
        {
            return new GetReadyForPlateExchangeStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes a GetReadyForPlateExchangeStepPrototype.
        /// </summary>
        /// <param name="dataStream">Stream to read serialized data from.</param>
        /// <param name="fileServices">The file services to use in deserializing the GetReadyForPlateExchangeStep.</param>
        /// <returns>The deserialized GetReadyForPlateExchangeStepPrototype.</returns>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(GetReadyForPlateExchangeStepPrototype));
            var serializable = serializer.Deserialize(dataStream) as GetReadyForPlateExchangeStepPrototype;
            serializable.Dna2 = _dna2;

            return serializable;
        }
        #endregion

        #region Nested types
        /// <summary>
        /// Nested class that defines a GetReadyForPlateExchangeStep.
        /// </summary>
        public class GetReadyForPlateExchangeStepPrototype : IStepPrototype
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

            /// <summary>
            /// Passed to the step as the wait for the plate-exchange events only, in milliseconds.
            /// </summary>
            [DisplayName("timeout(ms)")]
            public uint Timeout { get; set; }
            #endregion

            public override string ToString()
            {
                return "DR - Get ready for plate exchange";
            }

            #region Constructor
            public GetReadyForPlateExchangeStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer runs this constructor before applying stored values, so files without
            /// a Timeout element get 60000 ms.
            /// </summary>
            public GetReadyForPlateExchangeStepPrototype()
            {
                Timeout = 60000;
            }
            #endregion

            #region Methods
            /// <summary>
            /// Instantiates a new plate exchange step.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Timeout is a uint, so the step cannot receive a negative wait.
                var step = new GetReadyForPlateExchangeStep(_dna2, Timeout, Simulation);

                return step;
            }

            /// <summary>
            /// Serializes this prototype.
            /// </summary>
            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(GetReadyForPlateExchangeStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
        #endregion
    }
}
