/*
 * Supplies the prototype for the calibration-save step. The factory creates a new prototype or
 * restores one from XML, and either way gives it the factory's Dna2 instance, which is not stored.
 * Instantiate combines the node and simulation settings with a string input that the visitor
 * declares for the instrument serial number.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;

namespace Dna2Components
{
	public class SaveCalibrationValuesToFileStepFactory : IStepFactory
	{
		private Dna2 _dna2;
		public string Description { get { return SaveCalibrationValuesToFileStep.StepDescription; } }

		internal SaveCalibrationValuesToFileStepFactory(Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew()
		{
			return new SaveCalibrationValuesToFileStepPrototype(_dna2);
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(SaveCalibrationValuesToFileStepPrototype));
			SaveCalibrationValuesToFileStepPrototype deserializedStep = serializer.Deserialize(dataStream) as SaveCalibrationValuesToFileStepPrototype;
			// Reattaches the Dna2 reference that the XML omits; without it the step would be built
			// with a null Dna2.
			deserializedStep.Dna2 = _dna2;
			return deserializedStep;
		}

		public class SaveCalibrationValuesToFileStepPrototype : IStepPrototype
		{
			[NonSerialized]
			private Dna2 _dna2;
			private NodeIds _nodeId;
			[DisplayName("NodeId")]
			public NodeIds NodeId { get { return _nodeId; } set { _nodeId = value; } }

            private bool _simulation;
            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute()]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }


            /// <summary>
            /// Internal and write-only, so XmlSerializer leaves it out of the XML.
            /// </summary>
            internal Dna2 Dna2
			{
				set { _dna2 = value; }
			}

			public override string ToString()
			{
				return SaveCalibrationValuesToFileStep.StepDescription;
			}

			public SaveCalibrationValuesToFileStepPrototype(Dna2 dna2) :
				this()
			{
				_dna2 = dna2;
			}

			/// <summary>
			/// Sets Undefined as the default node, both for new prototypes and before XmlSerializer
			/// reads a NodeId from the stream.
			/// </summary>
			public SaveCalibrationValuesToFileStepPrototype()
			{
                NodeId = NodeIds.Undefined;
			}


			public IStep Instantiate(IInstantiationVisitor visitor)
			{
                // The serial number is not a stored setting; the visitor supplies an input source,
                // and the step reads it with Get only while executing.
                SaveCalibrationValuesToFileStep deserializedStep = new SaveCalibrationValuesToFileStep(_dna2,NodeId ,visitor.DeclareStringInput("Instrument serial number"),Simulation);
				return deserializedStep;
			}

			public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer serializer = new XmlSerializer(typeof(SaveCalibrationValuesToFileStepPrototype));
				serializer.Serialize(dataStream, this);
			}
		}
	}
}
