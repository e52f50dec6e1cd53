/*
 * Registers the step that stops coarse pressure regulation, using the same factory and prototype
 * pattern as the other DG steps. CreateNew and Deserialize both yield a prototype bound to the
 * factory's Dna2 handle. The prototype persists only its Simulation flag as XML and, when
 * instantiated, builds a StopCoarsePressureRegulationStep. The step class is internal, so outside
 * code receives it only as an IStep through Instantiate.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class StopCoarsePressureRegulationStepFactory : IStepFactory
    {
        #region Fields
        private Dna2 _dna2;
        #endregion


        #region Properties
        public string Description
        {
            get
            {
                return "DG - Stop coarse pressure regulation";
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Internal, so factories are built only within this assembly, which supplies the shared
        /// handle.
        /// </summary>
        internal StopCoarsePressureRegulationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        public IStepPrototype CreateNew()
        {
            return new StopCoarsePressureRegulationStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(StopCoarsePressureRegulationStepPrototype));
            StopCoarsePressureRegulationStepPrototype stopCoarsePressureRegulationStepPrototype = deserializer.Deserialize(dataStream) as StopCoarsePressureRegulationStepPrototype;
            // Reattaches the handle, since XmlSerializer neither writes nor reads the private
            // field.
            stopCoarsePressureRegulationStepPrototype.Dna2 = _dna2;
            return stopCoarsePressureRegulationStepPrototype;
        }
        #endregion

        public class StopCoarsePressureRegulationStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            #region Properties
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
                return "DG - Stop coarse pressure regulation";
            }
            #endregion

            #region Constructors
            public StopCoarsePressureRegulationStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Public parameterless constructor required by XmlSerializer; it leaves the handle
            /// null until the factory sets it.
            /// </summary>
            public StopCoarsePressureRegulationStepPrototype()
            {
            }
            #endregion

            #region Methods
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The visitor is not consulted, so this step declares no outputs.
                var step = new StopCoarsePressureRegulationStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(StopCoarsePressureRegulationStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
    }
}
