/*
 * Builds and persists the configurable prototypes for the API version check step. The factory
 * hands its Dna2 instance to each new prototype and to each prototype deserialized from XML.
 * Instantiate then creates the step from the prototype's node, service type and simulation
 * settings. It also registers the step's result as a boolean output named "Is Api matching".
 */
using Dna2DLib;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components {
	public class VerifyApiVersionStepFactory : IStepFactory {
		public string Description {
			get {
				return VerifyApiVersionStep.StepDescription;
			}
		}

		private Dna2 _dna2;

		public VerifyApiVersionStepFactory(Dna2 dna2) {
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew() {
			return new VerifyApiVersionStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices) {
			var serializer = new XmlSerializer(typeof(VerifyApiVersionStepPrototype));
			var proto = serializer.Deserialize(dataStream) as VerifyApiVersionStepPrototype;
			// XmlSerializer writes neither the private field nor the internal set-only property,
			// so a loaded prototype gets its Dna2 reference only here.
			proto.Dna2 = _dna2;
			return proto;
		}

		public class VerifyApiVersionStepPrototype : IStepPrototype {
			[NonSerialized] private Dna2 _dna2;
			internal Dna2 Dna2 { set => _dna2 = value; }

			[DisplayName("Simulation")]
			[SimulationFlag()]
			public bool Simulation { get; set; } = false;

			[DisplayName("Node ID")] 
			public NodeIds NodeId { get; set; }

			[DisplayName("Service Type")] 
			public ServiceTypes ServiceType { get; set; }

			public override string ToString() {
				return VerifyApiVersionStep.StepDescription;
			}

			public VerifyApiVersionStepPrototype(Dna2 dna2) : this() {
				_dna2 = dna2;
			}

			/// <summary>
			/// XmlSerializer needs this parameterless constructor. These defaults leave the node
			/// and service unset, which the step rejects at run time unless simulation is on.
			/// </summary>
			public VerifyApiVersionStepPrototype() {
				NodeId = NodeIds.Undefined;
				ServiceType = ServiceTypes.Unknown;
			}

			public IStep Instantiate(IInstantiationVisitor visitor) {
				var step = new VerifyApiVersionStep(_dna2, NodeId, ServiceType, Simulation);
				// A method group is passed rather than a value, so the output is read from the
				// step after it has run.
				visitor.DeclareBoolOutput(step.GetOutputValue, "Is Api matching", true);
				return step;
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices) {
				var serializer = new XmlSerializer(typeof(VerifyApiVersionStepPrototype));
				serializer.Serialize(dataStream, this);
			}
		}
	}
}
