using System;
using StepInterfaces.Exceptions;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using Dna2DLib;

namespace Dna2Components
{
    /// <summary>
    /// Opens the air flow meter on COM1, takes one reading and closes the port again on every run
    /// that is not in simulation.
    /// </summary>
    public class ReadAirflowFromAlicatStep : StepInterfaces.IStep
    {
        public const string StepDescription = "Get the Alicat air flow reading";
        private double _airflow;
        private bool _simulation;
        AlicatAirflowMeter _airFlowMeter;

        public ReadAirflowFromAlicatStep(bool simulation)
        {
            _simulation = simulation;
        }

      
        /// <summary>
        /// Returns 0 until Execute has run.
        /// </summary>
        public double GetOutputAirFlow()
        {
            return _airflow;
        }

        /// <summary>
        /// Runs synchronously and returns a completed task, so the caller's thread blocks for at
        /// least the one-second delay.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult(0);
            }
            // A fresh meter is made per run so the port is held only during the reading; another
            // step using COM1 at the same moment would clash.
            _airFlowMeter = new AlicatAirflowMeter(Rs232Ports.COM1, 19200);
            try
            {
                _airFlowMeter.Initialize();
                // Gives the meter a second after Initialize before the first read.
                Task.Delay(1000).Wait();
                _airflow = _airFlowMeter.ReadAirflow();
            }
            finally
            {
                // Runs even if Initialize or ReadAirflow throws, so the port is released.
                _airFlowMeter.Disconnect();
                _airFlowMeter.Dispose();
            }

            return Task.FromResult(0);
        }

    }

    /// <summary>
    /// Exported through MEF, and because it takes no device it can be built without a constructor
    /// argument.
    /// </summary>
    [Export(typeof(StepInterfaces.IStepFactory))]
    public class ReadAirflowFromAlicatStepFactory : StepInterfaces.IStepFactory
    {

        #region Implementation of IStepFactory

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReadAirflowFromAlicatStepPrototype();
        }

        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReadAirflowFromAlicatStepPrototype));
            ReadAirflowFromAlicatStepPrototype prototype = serializer.Deserialize(dataStream) as ReadAirflowFromAlicatStepPrototype;
            return prototype;
        }
        public string Description { get { return "Get the Alicat air flow reading"; } }

        #endregion

        #region Nested type: ReadAirflowFromAlicatStepPrototype


        // Creates step instances; also responsible for serialization/deserialization
        [Serializable]
        public class ReadAirflowFromAlicatStepPrototype : StepInterfaces.IStepPrototype
        {
            private bool _simulation;

            #region Serializable visual elements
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
                return "Get the Alicat air flow reading";
            }

            public ReadAirflowFromAlicatStepPrototype()
            {
            }
            /// <summary>
            /// Factory method that creates new instances of ReadAirflowFromAlicatStep.
            /// Input, output and call backs are also defined here.
            /// </summary>
            /// 
            /// <returns>New instance of the step.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                ReadAirflowFromAlicatStep step = new ReadAirflowFromAlicatStep(Simulation);
                // The value reaches the sequence through this delegate, so it is read after
                // Execute has run, not when the step is created.
                visitor.DeclareDoubleOutput(step.GetOutputAirFlow, "Airflow (sccm)");
                return step;
            }
            /// <summary>
            /// Serialization of prototype data.
            /// </summary>
            /// <param name="dataStream">Stream containing serialized data.</param>
            /// <param name="fileServices">Service for serializing referenced files.</param>
            public void Serialize(System.IO.Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReadAirflowFromAlicatStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion
        }
        #endregion
    }
}
