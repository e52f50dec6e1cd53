/*
 * Turns off the stage axis hold current on the local controller node. It reads the current
 * KValHold, writes 0, then reinitializes the motor device. The value read before the write is kept
 * and exposed as the output "Original Hold Current Value". In simulation mode no commands are sent
 * and that output is 0. The factory and prototype follow the same create, XML round-trip and Dna2
 * re-attach pattern as the other DG steps.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class TurnOffStageHoldStep : IStep
    {
        public const string StepDescription = "DG - Turn off stage hold current";

        private Dna2 _dna2;
		/// <summary>
		/// Holds the KValHold value read before it is zeroed; exposed through GetOutputHoldCurrent.
		/// </summary>
		private double _holdCurrent;
		
        private bool _simulation;
        private NodeContainer DGLocalController; 

        public TurnOffStageHoldStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }
		
		public double GetOutputHoldCurrent()
        {
            return _holdCurrent;
        }
		
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                await Task.Run(TurnOffStageHold);
            }
			else
			{
				// Simulation sets the output explicitly so consumers always read a defined value.
				_holdCurrent = 0;
			}
        }
		
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void TurnOffStageHold()
        {
			Response getResponse = Utils.CheckForApiError(DGLocalController.Axis.KValHold(), StepDescription, "getting the KValHold value");
            // The read must come before the write, or the saved value would be the 0 written next
            // rather than the original setting.
            _holdCurrent = getResponse.ParameterByNameAsDecimal("KValHold");
            Utils.CheckForApiError(DGLocalController.Axis.KValHold(0uL), StepDescription, "setting KValHold to 0");
            // Reinitialization follows the write, so the device restarts with the zero hold value
            // already set.
            Utils.CheckForApiError(DGLocalController.Axis.ReinitDeviceWH(), StepDescription, "reinitializing the motor");
        }

    }

    public class TurnOffStageHoldStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => TurnOffStageHoldStep.StepDescription;

        //this constructor is for the APE, where the 
        //  engine will instantiate a factory of this type
        internal TurnOffStageHoldStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TurnOffStageHoldStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xSer = new XmlSerializer(typeof(TurnOffStageHoldStepPrototype));
            TurnOffStageHoldStepPrototype prototype = xSer.Deserialize(dataStream) as TurnOffStageHoldStepPrototype;
            // Re-attaches the controller reference, which is not part of the serialized XML.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class TurnOffStageHoldStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return TurnOffStageHoldStep.StepDescription;
            }

            public TurnOffStageHoldStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            public TurnOffStageHoldStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                TurnOffStageHoldStep s = new TurnOffStageHoldStep(_dna2, Simulation);
				// The output reads _holdCurrent when the engine calls it, so it reflects the
				// original value only after Execute has run.
				visitor.DeclareDoubleOutput(s.GetOutputHoldCurrent, "Original Hold Current Value");
                return s;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xSer = new XmlSerializer(typeof(TurnOffStageHoldStepPrototype));
                xSer.Serialize(dataStream, this);
            }
        }
    }
}
