/*
 * Supplies the DR InitializeDR step to the step framework: the factory hands out prototypes bound
 * to its Dna2 instance, either fresh from CreateNew or rebuilt from XML by Deserialize. A
 * prototype keeps only the Simulation flag as saved state, and Instantiate turns it into an
 * InitializeDrStep that carries the prototype's Dna2 and that flag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using Dna2Components;
using Dna2CSharp;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
    public class InitializeDrStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return "DR - InitializeDR"; }
        }

        #region Methods

        internal InitializeDrStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new InitializeDrStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(InitializeDrStepPrototype));
            InitializeDrStepPrototype result = serializer.Deserialize(dataStream) as InitializeDrStepPrototype;
            // Only the Simulation property goes through the XML and the Dna2 reference is not
            // written, so it must be reattached here before Instantiate runs, or the step would be
            // built with a null Dna2.
            result.Dna2 = _dna2;
            return result;
        }

        #endregion // Methods


        #region Nested type: InitializeDrStepPrototype

        public class InitializeDrStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2 = null;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }
            #region Properties

            /// <summary>
            /// This property is internal and setter-only, so XmlSerializer neither writes nor reads
            /// it; the owning factory fills it after deserializing.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #endregion

            #region Methods

            public override string ToString()
            {
                return "DR - InitializeDR";
            }

            public InitializeDrStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }



            /// <summary>
            /// XmlSerializer needs this parameterless constructor to create the object during
            /// Deserialize, and _dna2 stays null until the factory sets it.
            /// </summary>
            public InitializeDrStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new InitializeDrStep(_dna2, Simulation);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(InitializeDrStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion // Methods
        }

        #endregion // Nested type: InitializeDrStepPrototype
    }
}
