/*
 * Lets the configuration save step be created, saved and reloaded as a configurable prototype. Its
 * only stored setting is Simulation. CreateNew binds a new prototype to the factory's Dna2 handle,
 * and Deserialize restores the setting from XML and binds the handle again. Instantiate builds a
 * SaveDgLocalControllerConfigurationStep from the two. Serialize and Deserialize both build an
 * XmlSerializer for the same prototype type, so what one writes the other reads.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class SaveDGLocalControllerConfigurationStepFactory : IStepFactory
    {
        public string Description => SaveDgLocalControllerConfigurationStep.StepDescription;
        private Dna2 _dna2;

        internal SaveDGLocalControllerConfigurationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SaveDGLocalControllerConfigurationStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // This is the same type that Serialize uses, so the root element written there is the
            // one expected here.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SaveDGLocalControllerConfigurationStepPrototype));
            SaveDGLocalControllerConfigurationStepPrototype from_file = xmlSerializer.Deserialize(dataStream) as
                SaveDGLocalControllerConfigurationStepPrototype;
            // The private _dna2 field is not part of the XML, so the handle must be set again or
            // the step would receive null.
            from_file.Dna2 = _dna2;
            return from_file;
        }

        public class SaveDGLocalControllerConfigurationStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            /// <summary>
            /// This flag is the only value written to the XML for this step.
            /// </summary>
            [System.ComponentModel.DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString() { return "DG - Save configuration parameter changes"; }

            public SaveDGLocalControllerConfigurationStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer calls this constructor when it rebuilds the prototype in Deserialize.
            /// </summary>
            public SaveDGLocalControllerConfigurationStepPrototype()
            {

            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // No outputs are declared with the visitor, because this step only performs an
                // action.
                SaveDgLocalControllerConfigurationStep e = new SaveDgLocalControllerConfigurationStep(
                    _dna2, Simulation);
                return e;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(SaveDGLocalControllerConfigurationStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
};
