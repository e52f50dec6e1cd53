/*
 * Registers the stop fine vacuum step. The factory produces prototypes, new or read from XML, that
 * are bound to its Dna2 handle, and each prototype instantiates a StopFineVacuumRegulationStep
 * with its Simulation flag. Only that flag is saved when a prototype is serialized.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class StopFineVacuumRegulationStepFactory : IStepFactory
    {
        #region Fields
        /// <summary>
        /// Shared with every prototype; without it, a prototype's step would pass a null handle to
        /// its node container.
        /// </summary>
        private Dna2 _dna2;
        #endregion


        #region Properties
        public string Description
        {
            get
            {
                return "DG - Stop fine vacuum regulation";
            }
        }
        #endregion

        #region Constructors
        internal StopFineVacuumRegulationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        public IStepPrototype CreateNew()
        {
            return new StopFineVacuumRegulationStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(StopFineVacuumRegulationStepPrototype));
            StopFineVacuumRegulationStepPrototype stopFineVacuumRegulationStepPrototype = deserializer.Deserialize(dataStream) as StopFineVacuumRegulationStepPrototype;
            // XmlSerializer skips private fields, so the deserialized prototype comes back without
            // a handle and gets the factory's handle here.
            stopFineVacuumRegulationStepPrototype.Dna2 = _dna2;
            return stopFineVacuumRegulationStepPrototype;
        }
        #endregion

        public class StopFineVacuumRegulationStepPrototype : IStepPrototype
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
                return "DG - Stop fine vacuum regulation";
            }
            #endregion

            #region Constructors
            /// <summary>
            /// Chains to the parameterless constructor first, then stores the handle; Simulation
            /// keeps its default of false.
            /// </summary>
            public StopFineVacuumRegulationStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public StopFineVacuumRegulationStepPrototype()
            {
            }
            #endregion

            #region Methods
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new StopFineVacuumRegulationStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // A new serializer for the concrete type is built on each call; the output holds
                // the Simulation element only.
                XmlSerializer serializer = new XmlSerializer(typeof(StopFineVacuumRegulationStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
    }
}
