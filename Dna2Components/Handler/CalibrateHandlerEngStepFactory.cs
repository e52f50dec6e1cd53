/*
 * Provides the step factory that creates and reloads the engineering handler calibration step, and
 * the prototype that holds that step's one setting. The factory keeps one Dna2 reference and gives
 * it to every prototype: through the constructor in CreateNew, or through the Dna2 setter after
 * XML deserialization, because that reference is never written to the XML. Instantiate then passes
 * the reference and the Simulation flag to a new CalibrateHandlerEngStep.
 */
using System;

namespace Dna2Components.Handler
{
    public class CalibrateHandlerEngStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return "Handler - (Eng) Calibrate Positions";

            }
        }

        /// <summary>
        /// Internal, so only this assembly can create the factory; the dna2 given here is the one
        /// every prototype from this factory receives.
        /// </summary>
        internal CalibrateHandlerEngStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new CalibrateHandlerEngStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer builds the prototype through its parameterless constructor, so _dna2 is
        /// null until the setter call below restores it; the fileServices argument is not used.
        /// </summary>
        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer prototypeDeserializer = new System.Xml.Serialization.XmlSerializer(typeof(CalibrateHandlerEngStepPrototype));

            CalibrateHandlerEngStepPrototype prototype = prototypeDeserializer.Deserialize(dataStream) as CalibrateHandlerEngStepPrototype;

            prototype.Dna2 = _dna2;

            return prototype;
        }

        public class CalibrateHandlerEngStepPrototype : StepInterfaces.IStepPrototype
        {
            /// <summary>
            /// XmlSerializer writes only public read/write members, so this private reference stays
            /// out of the saved XML in any case.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// Simulation is the only value saved for this step.
            /// </summary>
            private bool _simulation;
            [System.ComponentModel.DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            public bool Simulation { get { return _simulation; } set { _simulation = value; } }

            public override string ToString()
            {
                return "Handler - (Eng) Calibrate Positions";
            }

            public CalibrateHandlerEngStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer, which requires a public parameterless constructor; it
            /// leaves _dna2 null until the factory sets it.
            /// </summary>
            public CalibrateHandlerEngStepPrototype()
            {
            }

            #region IStepPrototype Members

            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                var instantiatedStep = new CalibrateHandlerEngStep(_dna2, Simulation);

                return instantiatedStep;
            }

            /// <summary>
            /// Structure data for saving between runs
            /// </summary>
            /// <param name="dataStream">stream to put persistent data into</param>
            /// <param name="fileServices">interface for saving any file references to step factory</param>
            /// <remarks>This interface is used when the step sequence is not running.  It is used when saving the sequence</remarks>
            public void Serialize(System.IO.Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer prototypeSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CalibrateHandlerEngStepPrototype));

                prototypeSerializer.Serialize(dataStream, this);
            }

            #endregion
        }
    }
}
