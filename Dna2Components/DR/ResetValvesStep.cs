using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2DLib;
using Dna2CSharp;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2Components.DR;
using System.Xml.Serialization;

namespace Dna2Components.DR
{
    /// <summary>
    /// Factory to instantiate the ResetValvesStep step.
    /// </summary>
    public class ResetValvesStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        {
            get { return "DR - Reset all valves to their off state"; }
        }

        /// <summary>
        /// Construct an instance of ResetValvesStepFactory.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        internal ResetValvesStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Prototype for the ResetValvesStep step.
        /// </summary> 
        public class ResetValvesStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Runtime device handle, attached after load through the Dna2 setter.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            
            internal Dna2 Dna2
            {set
                {_dna2 = value;}}
            
            [StepInterfaces.Attributes.SimulationFlag] [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString() { return "DR - Reset all valves to their off state"; }

            public ResetValvesStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }
            
            public ResetValvesStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ResetValvesStep step = new ResetValvesStep(_dna2, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ResetValvesStepFactory.ResetValvesStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        /// <summary>
        /// Creates a new prototype instance and initialize it to the default state.
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            return new ResetValvesStepPrototype(_dna2);
        }
        
        /// <summary>
        /// Deserializes the step from a stream
        /// </summary> 
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ResetValvesStepFactory.ResetValvesStepPrototype));
            var step = serializer.Deserialize(dataStream) as ResetValvesStepFactory.ResetValvesStepPrototype;
            // The as cast yields null on a type mismatch, and this line then throws.
            step.Dna2 = _dna2;
            return step;
        }
    }

    /// <summary>
    /// Turns off the waste, pump 1 and ambient oil valves in that order. The first API error throws
    /// and leaves the later valves unchanged.
    /// </summary>
    public class ResetValvesStep : IStep
    {
        public const string StepDescription = "DR - Reset all valves to their off state";
        private Dna2 _dna2;
        /// <summary>
        /// When set, Execute commands no valve.
        /// </summary>
        private bool _simulation;

        private NodeContainer DRFluidicsController;

        /// <summary>
        /// Creates a new instance of ResetValvesStep.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        public ResetValvesStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Executes the step.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            // No service null check here, unlike the priming steps, so a missing fluidics
            // controller fails on the first valve call.
            InitializeNodes();
            Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.WasteValveOff(), StepDescription, "turning off the waste valve");
            Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.Pump1ValveOff(), StepDescription, "turning off the piston pump 1 valve");
            Utils.CheckForApiError(DRFluidicsController.DRFluidicsController.AmbientOilValveOff(), StepDescription, "turning off the ambient oil valve");
            // Runs synchronously and returns an already completed task.
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Initializes the proxies to the hardware nodes the step depends on.
        /// </summary>
        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }
    }
}
