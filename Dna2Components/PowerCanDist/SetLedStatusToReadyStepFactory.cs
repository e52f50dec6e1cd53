/*
 * Registers the PowerCanDist step that sets the LED status to ready. The factory hands its Dna2 to
 * every prototype it creates or deserializes. The prototype persists only the simulation flag, and
 * on Instantiate it passes the Dna2 and that flag to a new SetLedStatusToReadyStep, declaring no
 * inputs or outputs on the visitor.
 */
using System;
using System.ComponentModel;

namespace Dna2Components.PowerCanDist
{
    public class SetLedStatusToReadyStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Internal constructor: the Dna2 shared by all prototypes is supplied from inside this
        /// assembly.
        /// </summary>
        internal SetLedStatusToReadyStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        #region Implementation of IStepFactory

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new SetLedStatusToReadyStepPrototype(_dna2);
        }
        
        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SetLedStatusToReadyStepPrototype));
            SetLedStatusToReadyStepPrototype prototype = serializer.Deserialize(dataStream) as SetLedStatusToReadyStepPrototype;
            // The Dna2 is not in the XML, so it is set after deserializing; without this line the
            // step would receive null.
            prototype.Dna2 = _dna2;
            return prototype;
        }
        public string Description 
        { 
            get { return "PowerCanDist - Set LED Status to Ready"; }
        }

        #endregion

        #region Nested type: StepPrototype

        // Creates step instances; also responsible for serialization/deserialization
        [Serializable]
        public class SetLedStatusToReadyStepPrototype : StepInterfaces.IStepPrototype
        {
            /// <summary>
            /// Backing field of Simulation, the one value written to the XML.
            /// </summary>
            bool _simulation;

            #region Serializable visual elements
            /// <summary>
            /// Left out of the XML, as XmlSerializer does with every private field, so the factory
            /// supplies it.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }
            #endregion

            #region Implementation of IStepPrototype
            /// <summary>
            /// Returns the prototype in a human readable form.
            /// </summary>

            public override string ToString()
            {
                return "PowerCanDist - Set LED Status to Ready";
            }

            public SetLedStatusToReadyStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer creates the prototype through this constructor and then sets
            /// Simulation.
            /// </summary>
            public SetLedStatusToReadyStepPrototype()
            {

            }
            /// <summary>
            /// Factory method that creates new instances of SetLedStatusToReadyStep.
            /// </summary>
            /// 
            /// <returns>New instance of the step.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                // Makes a new step on each call, taking the flag's value at this moment.
                SetLedStatusToReadyStep step = new SetLedStatusToReadyStep(_dna2, Simulation);
                return step;
            }
            /// <summary>
            /// Serialization of prototype data.
            /// </summary>
            /// <param name="dataStream">Stream containing serialized data.</param>
            /// <param name="fileServices">Service for serializing referenced files.</param>
            public void Serialize(System.IO.Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                // Produces the XML that Deserialize above reads back.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SetLedStatusToReadyStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
        #endregion
    }
}
