/*
 * Supplies the DR load cell test step to the step framework. The factory creates prototypes bound
 * to its Dna2 instance, either new from CreateNew or restored from XML by Deserialize. Each
 * prototype saves only its Simulation flag, and when instantiated it builds a LoadCellTestStep
 * that runs the live chart test, or returns at once if Simulation is set.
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

namespace Dna2Components.TC
{
    public class LoadCellTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return "DR - Loadcell test"; }
        }

        #region Methods

        internal LoadCellTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new LoadCellTestStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(LoadCellTestStepPrototype));
            LoadCellTestStepPrototype result = serializer.Deserialize(dataStream) as LoadCellTestStepPrototype;
            // The XML holds only Simulation, so the factory's Dna2 is reattached here; without it
            // the instantiated step would get a null Dna2.
            result.Dna2 = _dna2;
            return result;
        }

        #endregion // Methods


        #region Nested type: LoadCellTestStepPrototype

        public class LoadCellTestStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2 = null;
            
            #region Properties

            /// <summary>
            /// This property is internal and has no getter, so it is left out of the XML, and only
            /// the factory sets it after deserializing.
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
                return "DR - Loadcell test";
            }

            

            public LoadCellTestStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }



            /// <summary>
            /// XmlSerializer uses this constructor when it rebuilds a saved prototype.
            /// </summary>
            public LoadCellTestStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The step receives the Simulation value at this point as a copied bool, so later
                // edits to the prototype do not change a step that is already built.
                var step = new LoadCellTestStep(_dna2, Simulation);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(LoadCellTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion // Methods
        }

        #endregion // Nested type: LoadCellTestStepPrototype
    }
}
