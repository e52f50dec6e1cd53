using System;
using System.ComponentModel;
using StepInterfaces;
using System.Xml.Serialization;
using System.IO;

namespace Dna2Components.DR
{
    /// <summary>
    /// Registers the bottom-finding test with the step framework and builds its configurable
    /// prototype.
    /// </summary>
    public class BottomFindingTestStepFactory : IStepFactory
    {
        Dna2 _dna2;    //The dna2 class contains all of the StepManager and application level information the step will need.

        //The description is kind of like the name of the step. It will show up in the instrument configuration and is also the text displayed on the log.
        //You should never change it after you release a step without a factory (recipie), otherwise old recipies will not be able to load the step.
        //That being said, there is nothing preventing you from making a duplicate step and giving it a new description.
        public string Description
        {
            get { return BottomFindingTestStep.StepDescription; }
        }

        internal BottomFindingTestStepFactory(Dna2 dna2) 
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// This fcuntion creates a new prototype object. This is what is displayed in the Protocol Builder form when you drag the step into the protocol.
        /// </summary>
        public IStepPrototype CreateNew()
        {
            return new BottomFindingTestStepPrototype(_dna2);
        }

        //This function deserializes the prototype from a recipe file. In most cases this should be left alone and it will do the right thing.
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(BottomFindingTestStepPrototype)); 
            // Deserialization does not restore the non-serialized Dna2 reference, so it has to be
            // supplied again here before Instantiate can use it.
            BottomFindingTestStepPrototype step = deserializer.Deserialize(dataStream) as BottomFindingTestStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        /// <summary>
        /// This is the prototype object that corresponds to our step. Look at the CreateNew method to see how it is created.
        /// It is a wrapper class for our step. Its main job is to allow the user to configure the input parameters of the step through
        /// the UI and then instantiate the step when it is executed. These are the properties of the step.
        /// </summary>
        public class BottomFindingTestStepPrototype : IStepPrototype
        {
            [NonSerialized]
            Dna2 _dna2;    //The dna2 class contains all of the StepManager and application level information the step will need. This is usually setup by the step
            //factory.To use dna2 we pass it into the step through the instantiate method. 

            internal Dna2 Dna2 { set { _dna2 = value; } }

            //a member variable for simulation. you will need to attach the atrribute [StepInterfaces.Attributes.SimulationFlag]
            //if you want the simulation box to appear in the Properties page in the instrument builder.
            bool _simulation;
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            private int _wellNum;
            [DisplayName("Well Number")]
            public int WellNumber
            {
                get { return _wellNum; }
                set { _wellNum = value; }
            }

            //This method must be overriden to return some sort of string. This will show up in the protocol builder as the description of your property set.
            public override string ToString()
            {
                return BottomFindingTestStep.StepDescription;
            }

            /// <summary>
            /// A constructor that takes in dna, used by the CreateNew method to create a new prototype.
            /// </summary>
            public BottomFindingTestStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Default constructor, used to create the step from a recipe.
            /// </summary>
            public BottomFindingTestStepPrototype()
            {
                // The default of 1 keeps a new prototype inside the 1 to 96 range that the step
                // constructor requires.
                WellNumber = 1;
            }

            /// <summary>
            /// Instantiates a new step based on the current values of the properties. This is the method used to create the instance of your step.
            /// This passes Dna2 and its own properties into the step constructor.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // A WellNumber outside 1 to 96 makes this call throw StepFailedException.
                BottomFindingTestStep step = new BottomFindingTestStep(_dna2, WellNumber, Simulation);

                return step;
            }

            /// <summary>
            /// Serializes the step into an xml recipe file. In most cases this should be left alone and it will do the right thing.
            /// If you have some unserializeable elements, like UI controls, you will need to write your own serializer.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(BottomFindingTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
