/*
 * Builds and persists the editable prototype for the save-config step. The factory either creates
 * a new prototype or restores one from XML, and in both cases gives it the factory's Dna2
 * instance, which is not part of the XML. The prototype holds the node, service and simulation
 * settings, and Instantiate copies them into a new MakeConfigChangesPermanentStep.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace Dna2Components
{
	public class MakeConfigChangesPermanentStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public string Description { get { return "Config - Make config changes permanent"; } }

		internal MakeConfigChangesPermanentStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew()
		{
			return new MakeConfigChangesPermanentStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
            XmlSerializer serializer = new XmlSerializer(typeof(MakeConfigChangesPermanentStepPrototype));
			MakeConfigChangesPermanentStepPrototype deserializedStep = serializer.Deserialize(dataStream) as MakeConfigChangesPermanentStepPrototype;
			// The XML carries no Dna2 reference, so it has to be attached here; otherwise
			// Instantiate would hand a null Dna2 to the step.
			deserializedStep.Dna2 = _dna2;
			return deserializedStep;
		}

		public class MakeConfigChangesPermanentStepPrototype : IStepPrototype
		{
			[NonSerialized]
			private Dna2 _dna2;

            private bool _simulation;
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute()]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }
			private NodeIds _nodeId;
			[DisplayName("Node Id")]
			public NodeIds NodeId { get { return _nodeId; } set { _nodeId = value; } }

			private ServiceTypes _service;
			[DisplayName("Node Service")]
			public ServiceTypes NodeService { get { return _service; } set { _service = value; } }

            /// <summary>
            /// Write-only and internal, so XmlSerializer skips it; only the factory sets it, after
            /// creating or deserializing a prototype.
            /// </summary>
            internal Dna2 Dna2
			{
                set { _dna2 = value; }
			}



			public override string ToString()
			{
				return MakeConfigChangesPermanentStep.StepDescription;
			}

			public MakeConfigChangesPermanentStepPrototype(Dna2 dna2) :
				this()
			{
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to create the object before it
            /// fills the public properties from the stream.
            /// </summary>
            public MakeConfigChangesPermanentStepPrototype()
            {

            }


            /// <summary>
            /// Node, service and simulation are value types copied into the step, so editing the
            /// prototype later does not change a step that already exists; the visitor is not used
            /// here.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
			{
                MakeConfigChangesPermanentStep deserializedStep = new MakeConfigChangesPermanentStep(_dna2,NodeId,NodeService,Simulation);
				return deserializedStep;
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
                XmlSerializer serializer = new XmlSerializer(typeof(MakeConfigChangesPermanentStepPrototype));
				serializer.Serialize(dataStream, this);
			}
		}
	}
}
