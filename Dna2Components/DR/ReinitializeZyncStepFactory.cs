using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
	/// <summary>
	/// Step that reinitializes the Zync board processes of the DR.
	/// </summary>
	public class ReinitializeZyncStep : IStep
	{
        public const string StepDescription = "DR - Reinitialize the Zync board processes";
		private Dna2 _dna2;
        private uint _timeout;
	    private bool _simulation;

	    private NodeContainer InstrumentMaster;

	    public ReinitializeZyncStep(Dna2 dna2, uint timeout, bool simulation)
		{
			_dna2 = dna2;
            _timeout = timeout;
	        _simulation = simulation;
		}

        /// <summary>
        /// Executes the step.
        /// </summary>
        public async Task Execute()
        {
            // The node container is created on each run, so Execute can be called more than once
            // and always talks to the current InstrumentMaster node.
            InitializeNodes();

            // Timeout and Simulation are not used here; the reinitialize call runs even when the
            // step is marked as simulated.
            Utils.CheckForApiError(InstrumentMaster.InstrumentMasterSvc.ReinitializeZynq(), StepDescription, "Resetting the Zync board processes");
        }

        private void InitializeNodes()
        {
            // The container is kept in a field rather than a local so it stays referenced for the
            // whole step.
            InstrumentMaster = new NodeContainer(_dna2, NodeIds.InstrumentMaster);

            // A missing service fails the step with a clear message instead of a null reference on
            // the reinitialize call.
            if (InstrumentMaster.InstrumentMasterSvc == null)
            {
                throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "IntrumentMasterService is not available");
            }
        }
	}

    /// <summary>
    /// This step factory allows the instantiation and serialization of ReinitializeZyncStep objects.
    /// </summary>
    public class ReinitializeZyncStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Short description of the step.
        /// </summary>
        public string Description
        {
            get { return ReinitializeZyncStep.StepDescription; }
        }
        
        /// <summary>
        /// Constructor for the step factory
        /// </summary>
        internal ReinitializeZyncStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates a new step prototype.
        /// </summary>
        /// <returns>The new step prototype.</returns>
        public IStepPrototype CreateNew()
        {
            return new ReinitializeZyncStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes the step prototype from an xml stream.
        /// </summary>
        /// <param name="dataStream">The stream from which the prototype will be deserialized.</param>
        /// <returns>The deserialized step prototype.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ReinitializeZyncStepPrototype));
            // The "as" cast yields null for a stream holding another type, so the next line would
            // then throw a null reference.
            ReinitializeZyncStepPrototype pt = serializer.Deserialize(dataStream) as ReinitializeZyncStepPrototype;
            // The Dna2 instance is not part of the XML, so it has to be reattached after every
            // load before Instantiate is called.
            pt.Dna2 = _dna2;
            return pt;
        }

        /// <summary>
        /// Prototype for the step that allows user configuration parameter entry.
        /// </summary>
        public class ReinitializeZyncStepPrototype : IStepPrototype
		{
            /// <summary>
            /// This attribute only affects binary serialization; XmlSerializer skips the field
            /// because it is private and has no public accessor.
            /// </summary>
            [NonSerialized]
			private Dna2 _dna2;

            /// <summary>
            /// Sets the private Dna2 instance
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

			private bool _simulation;
            /// <summary>
            /// If true, the step is performed but with simulated data.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation
			{
				get { return _simulation; }
				set { _simulation = value; }
			}

            private uint _timeout;
            [DisplayName("timeout(ms)")]
            public uint Timeout
            {
                get { return _timeout; }
                set { _timeout = value; }
            }

            /// <summary>
            /// Returns a short descriptive string about the step.
            /// </summary>
            public override string ToString()
            {
                return ReinitializeZyncStep.StepDescription;
            }

            /// <summary>
            /// Parameterized constructor.  
            /// </summary>
            public ReinitializeZyncStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Default constructor for serialization. 
            /// </summary>
            public ReinitializeZyncStepPrototype()
            {
                // The default applies to new prototypes and to XML that has no Timeout element; a
                // saved value replaces it on load.
                Timeout = 900000;   // 15 minutes
            }

            /// <summary>
            /// Instantiates the step from the prototype.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ReinitializeZyncStep step = new ReinitializeZyncStep(_dna2, Timeout, Simulation);
                return step;
            }

            /// <summary>
            /// Serializes the step prototype to an xml stream.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer serializer = new XmlSerializer(typeof(ReinitializeZyncStepPrototype));
				serializer.Serialize(dataStream, this);
			}
		}
	}
}
