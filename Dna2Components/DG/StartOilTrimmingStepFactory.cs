/*
 * Exposes the oil trimming start step to the step framework: the factory creates or
 * XML-deserializes prototypes, and each prototype carries the Simulation flag and the requested
 * psi into a StartOilTrimmingStep. The prototype also declares the step's psi as a double output
 * through the instantiation visitor. It hands over the step's getter, not a value, so the output
 * reflects the field at the moment the getter is called.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class StartOilTrimmingStepFactory : IStepFactory
    {
        #region Fields
        private Dna2 _dna2;
        #endregion


        #region Properties
        public string Description
        {
            get
            {
                return "DG - Start oil trimming";
            }
        }
        #endregion

        #region Constructors
        internal StartOilTrimmingStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        public IStepPrototype CreateNew()
        {
            return new StartOilTrimmingStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(StartOilTrimmingStepPrototype));
            StartOilTrimmingStepPrototype startOilTrimmingStepPrototype = deserializer.Deserialize(dataStream) as StartOilTrimmingStepPrototype;
            // The handle is private and not written to XML, so it is restored from the factory
            // after reading.
            startOilTrimmingStepPrototype.Dna2 = _dna2;
            return startOilTrimmingStepPrototype;
        }
        #endregion

        public class StartOilTrimmingStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            #region Properties
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Desired oil trimming psi")]
            public double PressureOrVacuum { get; set; }
            #endregion

            #region Methods
            public override string ToString()
            {
                return "DG - Start oil trimming";
            }
            #endregion

            #region Constructors
            public StartOilTrimmingStepPrototype(Dna2 dna2):this()
            {
                _dna2 = dna2;
            }

            public StartOilTrimmingStepPrototype()
            {
                // With the default of 0, a fresh prototype sends selector 0 and a target of 0
                // unless it is edited.
                PressureOrVacuum = 0;
            }
            #endregion

            #region Methods
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new StartOilTrimmingStep(_dna2, PressureOrVacuum, Simulation);
                // The method group is bound to this particular step instance, so each instantiated
                // step exposes its own psi value.
                visitor.DeclareDoubleOutput(step.GetOutputActualPsi, "The current oil trimming psi", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(StartOilTrimmingStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
    }
}
