/*
 * Builds Juno power-reading steps from a shared JunoPowerMeterHolder. The factory gives the holder
 * to each prototype it creates or reads back from XML. The prototype stores only the simulation
 * flag, and Instantiate makes a Juno_ReadSensorStep and registers its GetPower as a double output
 * so later steps can use the averaged reading.
 */
using System;
using System.ComponentModel;
using StepInterfaces.Exceptions;
using StepInterfaces;

namespace Dna2Components
{
  
    public class Juno_ReadSensorStepFactory : StepInterfaces.IStepFactory
    {
        private JunoPowerMeterHolder _deviceHolder;

        #region Implementation of IStepFactory

        /// <summary>
        /// Internal, so the holder handed to every prototype comes from code in this assembly.
        /// </summary>
        internal Juno_ReadSensorStepFactory(JunoPowerMeterHolder deviceHolder)
        {
            _deviceHolder = deviceHolder;
        }


        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new Juno_ReadSensorStepPrototype(_deviceHolder);
        }


        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Juno_ReadSensorStepPrototype));
            Juno_ReadSensorStepPrototype prototype = serializer.Deserialize(dataStream) as Juno_ReadSensorStepPrototype;
            // The holder is not part of the XML, so it is reattached here; without it, the step's
            // Execute would throw a NullReferenceException on _deviceHolder.Simulate.
            prototype.DeviceHolder = _deviceHolder;
            return prototype;
        }

        public string Description { get { return "Juno - Read the power sensor step"; } }

        #endregion

        #region Nested type: Juno_ReadSensorStepPrototype

        // Creates step instances; also responsible for serialization/deserialization
        [Serializable]
        public class Juno_ReadSensorStepPrototype : StepInterfaces.IStepPrototype
        {

            /// <summary>
            /// Private and marked NonSerialized, and XmlSerializer skips it as well, so it has to
            /// come from the factory.
            /// </summary>
            [NonSerialized]
            private JunoPowerMeterHolder _deviceHolder;
            private bool _simulation;

            internal JunoPowerMeterHolder DeviceHolder
            {
                set { _deviceHolder = value; }
            }

            #region Serializable visual elements
            /// <summary>
            /// The only value that survives Serialize and Deserialize.
            /// </summary>
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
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
                return "Juno - Read the power sensor step";
            }

            public Juno_ReadSensorStepPrototype(JunoPowerMeterHolder deviceHolder)
                : this()
            {
                _deviceHolder = deviceHolder;
            }

            /// <summary>
            /// XmlSerializer requires this parameterless constructor to rebuild the prototype.
            /// </summary>
            public Juno_ReadSensorStepPrototype()
            {
            }
            /// <summary>
            /// Factory method that creates new instances of Juno_ReadSensorStep.
            /// Input, output and call backs are also defined here.
            /// </summary>
            /// 
            /// <returns>New instance of the step.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                // The flag is passed on, but Execute decides whether to read the meter from the
                // holder's Simulate property.
                Juno_ReadSensorStep step = new Juno_ReadSensorStep(_deviceHolder, Simulation);
                // The output reads the value through a method reference, so consumers see 0 until
                // Execute has finished a non-simulated run.
                visitor.DeclareDoubleOutput(step.GetPower, "Power from Juno (nw)");
                return step;
            }
            /// <summary>
            /// Serialization of prototype data.
            /// </summary>
            /// <param name="dataStream">Stream containing serialized data.</param>
            /// <param name="fileServices">Service for serializing referenced files.</param>
            public void Serialize(System.IO.Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                // Mirrors the factory's Deserialize; only Simulation is written.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Juno_ReadSensorStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
        #endregion

    }
}
