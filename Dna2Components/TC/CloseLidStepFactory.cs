using System.IO;
using System.Xml.Serialization;

namespace Dna2Components.TC
{
    using StepInterfaces;
    using StepInterfaces.Attributes;

    /// <summary>
    /// Builds close-lid step prototypes, either new or loaded from XML.
    /// </summary>
    public class CloseLidStepFactory : IStepFactory
    {
        Dna2 _dna2;

        public string Description 
        { get { return CloseLidStep.StepDescription; }}
        internal CloseLidStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new CloseLidStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CloseLidStepPrototype));
            // Dna2 is not part of the XML, so it is attached here after loading, before the
            // prototype is instantiated.
            CloseLidStepPrototype result = serializer.Deserialize(dataStream) as CloseLidStepPrototype;

            result.Dna2 = _dna2;
            return result;
        }

        /// <summary>
        /// Editable, XML-serializable settings for one close-lid step.
        /// </summary>
        public class CloseLidStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Kept out of the saved protocol; the factory sets it again on deserialize.
            /// </summary>
            [System.NonSerialized]
            // needed when restarting a serialized protocol
            Dna2 _dna2;

            /// <summary>
            /// Write-only so the factory can re-attach the instrument after loading.
            /// </summary>
            internal Dna2 Dna2
            {
               set { _dna2 = value;}
            }

            /// <summary>
            /// Gets or sets the simulation parameter
            /// </summary>
            /// <remarks>
            /// This parameter, if set to 'true', will cause the execute step to perform no action.
            /// This is useful on instruments without the real hardware for testing the
            /// rest of the protocol.
            /// </remarks>
            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; }
            
            /// <summary>
            /// Gets or sets the target force.
            /// </summary>
            [System.ComponentModel.DisplayName("Target force (lbf)")]
            public double TargetForce { get; set; }

            /// <summary>
            /// Gets or sets the abort force.
            /// </summary>
            [System.ComponentModel.DisplayName("Abort test force (lbf)")]
            public double AbortForce { get; set; }

            /// <summary>
            /// Gets or sets the timeout.
            /// </summary>
            /// <value>
            /// The timeout.
            /// </value>
            [System.ComponentModel.DisplayName("Timeout (ms)")]
            public ushort Timeout { get; set; }

            public override string ToString()
            {
                return CloseLidStep.StepDescription;
            }

            public CloseLidStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer, which requires a parameterless constructor.
            /// </summary>
            public CloseLidStepPrototype()
            {
                TargetForce = 0;
                AbortForce = 0;
            }

            /// <summary>
            /// Instantiates the step.
            /// </summary>
            /// <param name="visitor">The visitor.</param>
            /// <returns>A ready-to-execute step</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // A prototype built by the parameterless constructor and not given Dna2 passes
                // null here.
                CloseLidStep step = new CloseLidStep(_dna2, TargetForce, AbortForce, Timeout, Simulation);
                return step;
            }

            /// <summary>Serializes this step prototype into an existing file.</summary>
            /// <param name="dataStream">A writable stream that points to an existing file.</param>
            /// <param name="fileServices">The file services.</param>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CloseLidStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
