namespace Dna2Components.BottleFanController
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Xml.Serialization;
    using Dna2CSharp;
    using Dna2DLib;
    using StepInterfaces;
    using StepInterfaces.Attributes;
    using StepInterfaces.Exceptions;

    /// <summary>
    /// Step to get current valve position 
    /// </summary>
    public class GetCurrentRotatorValvePositionStepFactory : IStepFactory
    {
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        {
            get
            {
                // Uses the step's constant so the factory and the step always share the same
                // description.
                return GetCurrentRotatorValvePositionStep.StepDescription;
            }
        }

        /// <summary>
        /// The main dna2.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="GetCurrentRotatorValvePositionStepFactory"/> class.
        /// </summary>
        /// <param name="dna2">
        /// DNA2 Main class.
        /// </param>
        internal GetCurrentRotatorValvePositionStepFactory(Dna2 dna2)
        {
            this._dna2 = dna2;
        }

        /// <summary>
        /// Creates a new instance of the 
        /// <see cref="IStepPrototype"/> clas.
        /// </summary>
        /// <returns>
        /// The <see cref="IStepPrototype"/> instance of the step that
        /// this factory is responsible for.
        /// </returns>
        public IStepPrototype CreateNew()
        {
            // Each new prototype shares the factory's Dna2 instance.
            return new GetCurrentRotatorValvePositionStepPrototype(this._dna2);
        }

        /// <summary>
        /// Method to deserialize the xml file.
        /// </summary>
        /// <param name="dataStream">
        /// The data Stream of Presets (Get Current Rotator Valve Position 
        /// steps structure).
        /// </param>
        /// <param name="fileServices">
        /// IDeserializeFileService instance.
        /// </param>
        /// <returns>
        /// Returns an instance of GetCurrentRotatorValvePositionStepPrototype 
        /// class.
        /// </returns>
        public IStepPrototype Deserialize(
            Stream dataStream, 
            IDeserializeFileService fileServices)
        {
            // XmlSerializer calls the parameterless constructor, so _dna2 starts out null.
            var serializer = new XmlSerializer(
                typeof(GetCurrentRotatorValvePositionStepPrototype));
            GetCurrentRotatorValvePositionStepPrototype ret = 
                serializer.Deserialize(dataStream) as
                GetCurrentRotatorValvePositionStepPrototype;

            // set my dna2 instance
            ret.Dna2 = this._dna2;
            // The caller gets a prototype ready to instantiate only because Dna2 was set just
            // above.
            return ret;
        }

        /// <summary>
        /// Prototype Instance -=- HOLDS VALUES SET FOR EACH STEP USING 
        /// UserControl_ copies -=- IMPLEMENTS IStepPrototype.
        /// </summary>
        public class GetCurrentRotatorValvePositionStepPrototype : 
            IStepPrototype
        {
            /// <summary>
            /// The main dna2 instance.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Sets the main dna2 instance.
            /// </summary>
            internal Dna2 Dna2 { set { this._dna2 = value; } }

            /// <summary>
            /// Gets or sets the simulation flag.
            /// </summary>
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// Gets a string representation of the step.
            /// </summary>
            /// <returns>A <see cref="string"/> description of the step.</returns>
            public override string ToString()
            {
                return GetCurrentRotatorValvePositionStep.StepDescription;
            }

            /// <summary>
            /// Initializes a new instance of the 
            /// <see cref="GetCurrentRotatorValvePositionStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">
            /// Dna2 instance.
            /// </param>
            public GetCurrentRotatorValvePositionStepPrototype(Dna2 dna2)
                :this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the 
            /// <see cref="GetCurrentRotatorValvePositionStepPrototype"/> class.
            /// </summary>
            public GetCurrentRotatorValvePositionStepPrototype()
            {
            }

            /// <summary>
            /// Gets a <see cref="IStep"/> object for this step based on the property values.
            /// </summary>
            /// <param name="visitor">Allows declaring outputs</param>
            /// <returns>A <see cref="IStep"/> instance.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The step is created before the output is declared, because the output getter is
                // bound to this instance.
                var step = new GetCurrentRotatorValvePositionStep(this._dna2, Simulation);
                // Each instantiation binds its own step's getter, so every step in a sequence
                // reports its own reading.
                visitor.DeclareIntOutput(step.GetValvePosition, "Valve Position", true);
                return step;
            }

            /// <summary>
            /// Method to serialize the Get Current Rotator Valve Position 
            /// steps structure.
            /// </summary>
            /// <param name="dataStream"> 
            /// stream for value objects expected in xml file.
            /// </param>
            /// <param name="fileServices">
            /// for file handling
            /// </param>
            public void Serialize(
                Stream dataStream, 
                ISerializeFileService fileServices)
            {
                // Only Simulation is written; _dna2 is not serialized.
                var serializer = new XmlSerializer(
                    typeof(GetCurrentRotatorValvePositionStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
