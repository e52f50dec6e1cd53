/*
 * Registers the stop oil trimming step with the step framework. The factory hands out prototypes
 * bound to its Dna2 handle, either new or rebuilt from XML. A prototype instantiates a
 * StopOilTrimmingStep carrying its Simulation flag, which is the only value saved.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class StopOilTrimmingStepFactory : IStepFactory
    {
        #region Fields
        /// <summary>
        /// Set once by the internal constructor and copied into every prototype.
        /// </summary>
        private Dna2 _dna2;
        #endregion


        #region Properties
        public string Description
        {
            get
            {
                return "DG - Stop oil trimming";
            }
        }
        #endregion

        #region Constructors
        internal StopOilTrimmingStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        public IStepPrototype CreateNew()
        {
            return new StopOilTrimmingStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(StopOilTrimmingStepPrototype));
            StopOilTrimmingStepPrototype stopOilTrimmingStepPrototype = deserializer.Deserialize(dataStream) as StopOilTrimmingStepPrototype;
            // Restores the handle that XmlSerializer left unset, since the private field never
            // appears in the stream.
            stopOilTrimmingStepPrototype.Dna2 = _dna2;
            return stopOilTrimmingStepPrototype;
        }
        #endregion

        public class StopOilTrimmingStepPrototype : IStepPrototype
        {
            #region Fields
            [NonSerialized]
            private Dna2 _dna2;
            #endregion

            #region Properties
            /// <summary>
            /// Write-only and internal, so it is not serialized and only this assembly can rebind a
            /// prototype.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }
            
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }
            #endregion

            #region Methods
            public override string ToString()
            {
                return "DG - Stop oil trimming";
            }
            #endregion

            #region Constructors
            public StopOilTrimmingStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Parameterless constructor needed by XmlSerializer to create the instance during
            /// Deserialize.
            /// </summary>
            public StopOilTrimmingStepPrototype()
            {
            }
            #endregion

            #region Methods
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // No outputs are declared through the visitor for this step.
                var step = new StopOilTrimmingStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(StopOilTrimmingStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
    }
}
