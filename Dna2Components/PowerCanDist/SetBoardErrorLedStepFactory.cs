/*
 * Creates and restores prototypes for the error-LED step, whose saved settings are the simulation
 * flag and the LED mode. The factory keeps one Dna2 instance, passes it to each new prototype and
 * puts it back on prototypes read from XML, since the link is left out of serialization.
 * Instantiate builds the step from that instance and the saved settings.
 */
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components.PowerCanDist
{
    public class SetBoardErrorLedStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => SetBoardErrorLedStep.StepDescription;

        /// <summary>
        /// The constructor is internal, so the factory can only be built inside this assembly.
        /// </summary>
        internal SetBoardErrorLedStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new SetBoardErrorLedStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SetBoardErrorLedStepPrototype));
            var step = xmlSerializer.Deserialize(dataStream) as SetBoardErrorLedStepPrototype;
            // Restores the Dna2 link, which the XML does not contain.
            step.Dna2 = _dna2;
            return step;
        }

        public class SetBoardErrorLedStepPrototype : IStepPrototype
        {
            /// <summary>
            /// The field is private and has only an internal setter, so XmlSerializer does not
            /// include it.
            /// </summary>
            [field: NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [DisplayName("Mode")]
            public OnOff_e Mode { get; set; }

            public override string ToString()
            {
                return SetBoardErrorLedStep.StepDescription;
            }

            public SetBoardErrorLedStepPrototype(Dna2 dna2) : this ()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// The mode defaults to ON; when a saved step is read, XmlSerializer overwrites Mode
            /// with the stored value.
            /// </summary>
            public SetBoardErrorLedStepPrototype()
            {
                Mode = OnOff_e.ON;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new SetBoardErrorLedStep(_dna2, Mode, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(SetBoardErrorLedStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
