/*
 * Lets the config parameter step be created, saved and reloaded as a configurable prototype. The
 * prototype holds four public settings, Simulation, NodeId, ConfigItem and ConfigItemValue, which
 * XmlSerializer writes and reads. CreateNew binds a prototype with default values to the factory's
 * Dna2 handle, and Deserialize restores the settings and binds the handle again. Instantiate
 * passes all four settings, along with the handle, to a new
 * SetDgLocalControllerConfigParameterStep.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class SetDgLocalControllerConfigParameterStepFactory : IStepFactory
    {
        public string Description => SetDgLocalControllerConfigParameterStep.StepDescription;
        private Dna2 _dna2;

        internal SetDgLocalControllerConfigParameterStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetDgLocalControllerConfigParameterStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SetDgLocalControllerConfigParameterStepPrototype));
            SetDgLocalControllerConfigParameterStepPrototype from_file = xmlSerializer.Deserialize(dataStream) as
                SetDgLocalControllerConfigParameterStepPrototype;
            // The private _dna2 field is not in the XML, so without this the step built from a
            // loaded prototype would get a null Dna2.
            from_file.Dna2 = _dna2;
            return from_file;
        }

        public class SetDgLocalControllerConfigParameterStepPrototype : IStepPrototype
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

            [System.ComponentModel.DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// XmlSerializer stores this enum by its member name, so renaming a member would stop
            /// older files from loading that value.
            /// </summary>
            [System.ComponentModel.DisplayName("DG Node Hosting the Local Controller Service")]
            public NodeIds NodeId { get; set; }

            [System.ComponentModel.DisplayName("DG Local Controller Service Configuration Item")]
            public DGLocalControllerConfigurationIds ConfigItem { get; set; }

            /// <summary>
            /// Written to the XML as a double and passed to the step unchanged.
            /// </summary>
            [System.ComponentModel.DisplayName("DG Local Controller Service Configuration Item Value")]
            public double ConfigItemValue { get; set; }

            public override string ToString() { return "DG - Set DG Local Controller service configuration parameter"; }

            public SetDgLocalControllerConfigParameterStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The typed constructor reaches this one through this(), and XmlSerializer also calls
            /// it, so these defaults apply to new prototypes and to any property missing from a
            /// loaded file.
            /// </summary>
            public SetDgLocalControllerConfigParameterStepPrototype()
            {
                // Undefined marks that no node has been chosen yet.
                NodeId = NodeIds.Undefined;
                ConfigItem = DGLocalControllerConfigurationIds.HeaterSetpoint;
                ConfigItemValue = 0;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // All the settings are value types and are copied here, so editing the prototype
                // later does not change a step that has already been built.
                SetDgLocalControllerConfigParameterStep e = new SetDgLocalControllerConfigParameterStep(
                    _dna2, NodeId, ConfigItem, ConfigItemValue, Simulation);
                return e;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(SetDgLocalControllerConfigParameterStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
};
