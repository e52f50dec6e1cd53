/*
 * Defines a sequence step that sends a configured command string to a mass flow meter reached
 * through a shared MassFlowMeterHolder. The factory gives the same holder to every prototype it
 * creates or deserializes. Prototypes store Simulation and Command as XML and pass them, with the
 * holder, to each step they instantiate. When a step runs, it skips sending if the holder reports
 * simulation.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.IO;
using StepInterfaces.Attributes;
using DotNet.Utils;
using StepInterfaces;

namespace Dna2Components.DiagnosticDevices
{
    /// <summary>
    /// Implementation of the Step Contract for the product. This class implements the step, 
    /// its prototype and its factory.
    /// Each step instance in the sequence uses a prototype to retrieve specific data for the instance.
    /// Each step instance additionally uses the factory for non-instance specific data. 
    /// </summary>
    public class MassFlowMeter_SendCommandStep : IStep
    {
        public const string StepDescription = "MassFlowMeter - Send a flow meter command";

        readonly bool _simulation;
        readonly string _command;
        private MassFlowMeterHolder _flowMeter;
        private double _flowRate;

        public MassFlowMeter_SendCommandStep(MassFlowMeterHolder flowMeter, string command, bool simulation)
        {
            _command = command;
            _flowMeter = flowMeter;
            _simulation = simulation;
        }

        /// <summary>
        /// There is no await, so the returned task completes only after SendCommand has returned.
        /// </summary>
        public async Task Execute()
        {
            // A simulated context opened no meter to send to.
            if (_flowMeter.Simulate) return;
            _flowMeter.FlowMeter.SendCommand(_command);
        }
    }

    public class MassFlowMeter_SendCommandStepFactory : IStepFactory
    {
        private MassFlowMeterHolder _deviceHolder;

        internal MassFlowMeter_SendCommandStepFactory(MassFlowMeterHolder deviceHolder)
        {
            _deviceHolder = deviceHolder;
        }

        public IStepPrototype CreateNew()
        {
            return new MassFlowMeter_SendCommandStepPrototype(_deviceHolder);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream,
            IDeserializeFileService fileServices)
        {
            // XmlSerializer builds the object through the parameterless constructor and sets
            // Simulation and Command from the XML written by Serialize.
            var xmlSerializer = new XmlSerializer(typeof (MassFlowMeter_SendCommandStepPrototype));
            var prototype = xmlSerializer.Deserialize(dataStream) as MassFlowMeter_SendCommandStepPrototype;
            // The holder is not stored in the XML, so the factory's holder is attached here;
            // otherwise Instantiate would give the step no meter.
            prototype.MassFlowMeter = _deviceHolder;
            return prototype;
        }

        public string Description
        {
            get { return MassFlowMeter_SendCommandStep.StepDescription; }
        }

        public class MassFlowMeter_SendCommandStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private MassFlowMeterHolder _deviceHolder;

            /// <summary>
            /// Write-only and internal so the factory can reattach the holder after
            /// deserialization.
            /// </summary>
            internal MassFlowMeterHolder MassFlowMeter
            {
                set { _deviceHolder = value; }
            }

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Alicat command")]
            public string Command { get; set; }

            public override string ToString()
            {
                return MassFlowMeter_SendCommandStep.StepDescription;
            }

            public MassFlowMeter_SendCommandStepPrototype(MassFlowMeterHolder deviceHolder)
            {
                _deviceHolder = deviceHolder;
                // New prototypes default to the command "a"; deserialized ones take Command from
                // the XML.
                Command = "a";
            }

            /// <summary>
            /// XmlSerializer needs this constructor; it leaves the holder unset until the factory
            /// supplies it.
            /// </summary>
            public MassFlowMeter_SendCommandStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Each call builds a new step sharing this holder, so all steps from one factory
                // address the same meter.
                var step = new MassFlowMeter_SendCommandStep(_deviceHolder, Command, Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSerializer = new XmlSerializer(typeof (MassFlowMeter_SendCommandStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
