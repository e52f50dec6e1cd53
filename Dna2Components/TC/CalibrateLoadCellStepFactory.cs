/*
 * Makes the load cell calibration step available to the workflow editor. The factory creates
 * prototypes either new or from XML, and each prototype holds the editable settings and builds a
 * CalibrateLoadCellStep from them. The Dna2 handle given to the factory is passed to every
 * prototype it creates, because the handle is not part of the XML. Instantiate exposes the step's
 * six getters as double outputs.
 */
using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dna2Components.TC
{
    public class CalibrateLoadCellStepFactory : IStepFactory
    {
        /// <summary>
        /// Same text as the prototype's ToString and the step's error messages.
        /// </summary>
        public string Description { get { return CalibrateLoadCellStep.StepDescription; } }

        // Create Step
        internal CalibrateLoadCellStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new CalibrateLoadCellStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            // XmlSerializer handles only public read/write properties here, so Simulation,
            // TargetForce and KillSwitchTriggerForce are restored but the Dna2 handle is not.
            XmlSerializer formatter = new XmlSerializer(typeof(CalibrateLoadCellStepPrototype));
            CalibrateLoadCellStepPrototype repairPrototype = formatter.Deserialize(dataStream) as CalibrateLoadCellStepPrototype;

            // Set services that cannot be serialized
            repairPrototype.Dna2 = _dna2;

            return repairPrototype;
        }

        // Non-static seems to be required to read the chamber count
        private Dna2 _dna2;

        // Prototype -----------------------------------------
        // Note that public properties are shown in the workflow editor UI

        public class CalibrateLoadCellStepPrototype : IStepPrototype
        {           
            [NonSerialized]
            private Dna2 _dna2;
            /// <summary>
            /// Set-only and internal, so XmlSerializer skips it; the factory fills it in after
            /// deserializing.
            /// </summary>
            internal Dna2 Dna2 { set { _dna2 = value;} }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation
            {
                get;
                set;
            }

            [DisplayName("Target Lid Force")]
            public Double TargetForce
            {
                get;
                set;
            }

            [DisplayName("KillSwitch Trigger Force (lbf)")]
            public Double KillSwitchTriggerForce
            {
                get;
                set;
            }

            // Displayed in the workflow editor for this step
            public override string ToString()
            {
                return CalibrateLoadCellStep.StepDescription;
            }

            public CalibrateLoadCellStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor. It sets the defaults 150 and
            /// 190, which deserialization then replaces with any stored values.
            /// </summary>
            public CalibrateLoadCellStepPrototype()
            {
                TargetForce = 150;
                KillSwitchTriggerForce = 190;
            }

            // Step ------------------------------------------

            // Returns a new instance of the Step
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                CalibrateLoadCellStep step = new CalibrateLoadCellStep(_dna2, TargetForce, KillSwitchTriggerForce, Simulation);
                // Passes the getters rather than their values, so each output reflects what the
                // step holds when the output is read.
                visitor.DeclareDoubleOutput(step.GetOriginalStrainNoLoadVolts, "Original volts at no load", true);
                visitor.DeclareDoubleOutput(step.GetNewStrainNoLoadVolts, "New volts at no load", true);
                visitor.DeclareDoubleOutput(step.GetOriginalVoltsPerLb, "Original volts/lb", true);
                visitor.DeclareDoubleOutput(step.GetNewVoltsPerLb, "New volts/lb", true);
                visitor.DeclareDoubleOutput(step.GetOriginalKillSwitchVolts, "Original killswitch voltage", true);
                visitor.DeclareDoubleOutput(step.GetNewKillSwitchVolts, "New killSwitch voltage", true);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer formatter = new XmlSerializer(typeof(CalibrateLoadCellStepPrototype));
                formatter.Serialize(dataStream, this);
            }
        }
    }
}
