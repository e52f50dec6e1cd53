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
    /// Step to get waste reservoir level.
    /// </summary>
    public class GetWasteReservoirLevelStepFactory : IStepFactory
    {
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        {
            get
            {
                // Shares the step's constant so the list entry and the step text stay the same.
                return GetWasteReservoirLevelStep.StepDescription;
            }
        }

        /// <summary>
        /// The main dna2.
        /// </summary>
        private Dna2 _dna2;

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="GetWasteReservoirLevelStepFactory"/> class.
        /// </summary>
        /// <param name="dna2">DNA2 Main class.</param>
        internal GetWasteReservoirLevelStepFactory(Dna2 dna2)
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
            // Editor-created prototypes receive the factory's Dna2 directly through the
            // constructor.
            return new GetWasteReservoirLevelStepPrototype(this._dna2);
        }

        /// <summary>
        /// Method to deserialize the xml file.
        /// </summary>
        /// <param name="dataStream">
        /// The data Stream of Presets (Get Waste Reservoir Level step structure).
        /// </param>
        /// <param name="fileServices">
        /// IDeserializeFileService instance.
        /// </param>
        /// <returns>
        /// Returns an instance of GetWasteReservoirLevelStepPrototype class.
        /// </returns>
        public IStepPrototype Deserialize(
            Stream dataStream, 
            IDeserializeFileService fileServices)
        {
            // The serializer creates the object with the parameterless constructor, which leaves
            // _dna2 unset.
            var serializer = new XmlSerializer(
                typeof(GetWasteReservoirLevelStepPrototype));
            GetWasteReservoirLevelStepPrototype ret = 
                serializer.Deserialize(dataStream) as GetWasteReservoirLevelStepPrototype;

            // set my dna2 instance
            ret.Dna2 = this._dna2;
            // Dna2 is attached before returning, so Instantiate gets a live instance instead of
            // null.
            return ret;
        }

        /// <summary>
        /// Prototype Instance -=- HOLDS VALUES SET FOR EACH STEP USING 
        /// UserControl_ copies -=- IMPLEMENTS IStepPrototype.
        /// </summary>
        public class GetWasteReservoirLevelStepPrototype : IStepPrototype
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
                // ToString supplies the text shown for this step, taken from the step's constant.
                return GetWasteReservoirLevelStep.StepDescription;
            }

            /// <summary>
            /// Initializes a new instance of the 
            /// <see cref="GetWasteReservoirLevelStepPrototype"/> class.
            /// </summary>
            /// <param name="dna2">
            /// Dna2 instance.
            /// </param>
            public GetWasteReservoirLevelStepPrototype(Dna2 dna2)
                :this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// Initializes a new instance of the 
            /// <see cref="GetWasteReservoirLevelStepPrototype"/> class.
            /// </summary>
            public GetWasteReservoirLevelStepPrototype()
            {
            }

            /// <summary>
            /// Gets a <see cref="IStep"/> object for this step based on the property values.
            /// </summary>
            /// <param name="visitor">Allows declaring outputs</param>
            /// <returns>A <see cref="IStep"/> instance.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // A new step is created on each call, so instances do not share output state.
                var step = new GetWasteReservoirLevelStep(this._dna2, Simulation);
                // The output is bound to this step's getter, so reading it before Execute returns
                // false.
                visitor.DeclareBoolOutput(step.GetReservoirState, "Reservoir State", true);
                return step;
            }

            /// <summary>
            /// Method to serialize the Get Waste Reservoir Level step structure.
            /// </summary>
            /// <param name="dataStream">
            /// stream for value objects expected in xml file.
            /// </param>
            /// <param name="fileServices">
            /// For file handling.
            /// </param>
            public void Serialize(
                Stream dataStream, 
                ISerializeFileService fileServices)
            {
                // Only the simulation flag is persisted; the Dna2 reference is supplied again when
                // the file is loaded.
                var serializer = new XmlSerializer(
                    typeof(GetWasteReservoirLevelStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
