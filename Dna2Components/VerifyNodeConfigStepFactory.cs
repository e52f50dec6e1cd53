/*
 * Creates and persists the prototypes for the node configuration check step. The factory passes
 * its Dna2 instance into every prototype it creates or deserializes from XML, because that
 * reference is not stored in the XML. Instantiate builds the step from the saved node, JSON path
 * and simulation flag. It also declares a string input named "Serial number", which the step reads
 * while it runs.
 */
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components {
	public class VerifyNodeConfigStepFactory : IStepFactory {
		public string Description {
			get {
				return VerifyNodeConfigStep.StepDescription;
			}
		}

		private Dna2 _dna2;
		private const string ResourceJsonConfig = "JsonConfig";

		internal VerifyNodeConfigStepFactory(Dna2 dna2) {
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew() {
			return new VerifyNodeConfigStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices) {
			var serializer = new XmlSerializer(typeof(VerifyNodeConfigStepPrototype));
			var proto = serializer.Deserialize(dataStream) as VerifyNodeConfigStepPrototype;
			// XmlSerializer writes neither the private field nor the internal set-only property,
			// so the reference has to be restored here.
			proto.Dna2 = _dna2;
			return proto;
		}

		public class VerifyNodeConfigStepPrototype : IStepPrototype {
			[NonSerialized] private Dna2 _dna2;
			internal Dna2 Dna2 { set => _dna2 = value; }

			[DisplayName("Simulation")]
			[SimulationFlag()]
			public bool Simulation { get; set; } = false;

            [DisplayName("JSON config file to compare")]
            public string JsonConfigPath { get; set; } = "";

			[DisplayName("NodeId")] 
			public NodeIds NodeId { get; set; } 

			public override string ToString() {
				return VerifyNodeConfigStep.StepDescription;
			}

			public VerifyNodeConfigStepPrototype(Dna2 dna2) : this() {
				_dna2 = dna2;
			}

			/// <summary>
			/// This parameterless constructor serves XmlSerializer. The defaults leave the node
			/// undefined and the path empty, and an empty path fails the step's file check unless
			/// simulation is on.
			/// </summary>
			public VerifyNodeConfigStepPrototype() {
				NodeId = NodeIds.Undefined;
				JsonConfigPath = "";
			}

			public IStep Instantiate(IInstantiationVisitor visitor) {
				// The serial number input is declared anew for each instantiation and is read only
				// when Execute runs.
				var step = new VerifyNodeConfigStep(_dna2, NodeId, JsonConfigPath, visitor.DeclareStringInput("Serial number"), Simulation);
				return step;
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices) {
				var serializer = new XmlSerializer(typeof(VerifyNodeConfigStepPrototype));
				serializer.Serialize(dataStream, this);
			}
		}
	}
}
