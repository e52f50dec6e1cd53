/*
 * Registers the start heater and pressure regulation step with the step framework: the factory
 * hands out prototypes, either new or read back from XML, and each prototype becomes a
 * StartHeaterAndPressureRegStep at run time. The factory holds the Dna2 handle and pushes it into
 * every prototype it creates or deserializes, because the handle is not part of the saved XML. The
 * only persisted setting is the Simulation flag, which is passed straight to the step.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class StartHeaterAndPressureRegStepFactory : IStepFactory
    {
        #region Fields
        /// <summary>
        /// Instrument handle shared by every prototype this factory produces; it is set once by the
        /// internal constructor, so only code in this assembly can build the factory.
        /// </summary>
        private Dna2 _dna2;
        #endregion


        #region Properties
        public string Description
        {
            get
            {
                return "DG - Start heater and pressure regulation";
            }
        }
        #endregion

        #region Constructors
        internal StartHeaterAndPressureRegStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        public IStepPrototype CreateNew()
        {
            return new StartHeaterAndPressureRegStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(StartHeaterAndPressureRegStepPrototype));
            StartHeaterAndPressureRegStepPrototype startHeaterAndPressureRegStepPrototype = deserializer.Deserialize(dataStream) as StartHeaterAndPressureRegStepPrototype;
            // XmlSerializer writes only public read/write members, so the private handle is never
            // in the stream and must be reattached here before the prototype can instantiate a
            // working step.
            startHeaterAndPressureRegStepPrototype.Dna2 = _dna2;
            return startHeaterAndPressureRegStepPrototype;
        }
        #endregion

        public class StartHeaterAndPressureRegStepPrototype : IStepPrototype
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
                return "DG - Start heater and pressure regulation";
            }
            #endregion

            #region Constructors
            public StartHeaterAndPressureRegStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Public parameterless constructor needed by XmlSerializer; the handle stays null
            /// until the factory sets it.
            /// </summary>
            public StartHeaterAndPressureRegStepPrototype()
            {
            }
            #endregion

            #region Methods
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new StartHeaterAndPressureRegStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(StartHeaterAndPressureRegStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
    }
}
