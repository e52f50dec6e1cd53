using System;
using System.ComponentModel;
using System.Threading.Tasks;
using StepInterfaces.Exceptions;
using StepInterfaces;

namespace Dna2Components
{
    /// <summary>
    /// Reads the API version string from the device client on a pool thread.
    /// </summary>
    public class ReadApiVersionStep : StepInterfaces.IStep
    {
        public const string StepDescription = "Read API version";
        private Dna2 _dna2;
        private string _apiVersion;
        private bool _simulation;


        public ReadApiVersionStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public string GetOutputApiVersion()
        {
            return _apiVersion;
        }
     
        /// <summary>
        /// Any failure, including a null Dna2 or Client, comes back as a StepFailedException with
        /// the original kept as the inner exception.
        /// </summary>
        public async Task Execute()
        {
            if (_simulation)
            {
                // No device is read; the engine fails a step whose output is null.
                _apiVersion = string.Empty;
                return;
            }
            try
            {
                // Reading Version may block on the device, so Task.Run keeps that wait off the
                // calling thread.
                _apiVersion = await Task.Run(() => _dna2.Client.Version);
            }
            catch (Exception ex)
            {
                throw new StepFailedException("Step failed", "Error reading value from device.", ex);
            }
        }
    }

    /// <summary>
    /// Holds the Dna2 instance and hands it to every prototype it builds or restores.
    /// </summary>
    public class ReadApiVersionStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        #region Implementation of IStepFactory
        public ReadApiVersionStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Factory method That Creates a new instance of ReadApiVersionStepPrototype.
        /// </summary>
        /// <returns>New instance of the prototype.</returns>
        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new ReadApiVersionStepPrototype(_dna2);
        }
        /// <summary>
        /// The factory method That Deserializes the serialized ReadApiVersionStepPrototype.
        /// </summary>
        /// <param name="dataStream">Stream containing serialized data.</param>
        /// <param name="fileServices">Service for deserializing referenced files.</param>
        /// <returns>Deserialize instance of the prototype.</returns>
        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReadApiVersionStepPrototype));
            ReadApiVersionStepPrototype prototype = serializer.Deserialize(dataStream) as ReadApiVersionStepPrototype;
            prototype.Dna2 = _dna2;
            return prototype;
        }
        public string Description { get { return "Read API version"; } }

        #endregion

        #region Nested type: ReadApiVersionStepPrototype

        // Creates step instances; also responsible for serialization/deserialization
        [Serializable]
        public class ReadApiVersionStepPrototype : StepInterfaces.IStepPrototype
        {

            /// <summary>
            /// XmlSerializer already skips this non-public field; the attribute matters only to
            /// binary serialization.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation;

            /// <summary>
            /// Set-only, so XmlSerializer neither writes nor reads it.
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }
            #region Implementation of IStepPrototype
            /// <summary>
            /// Returns the prototype in a human readable form.
            /// </summary>
            public override string ToString()
            {
                return "Read API version";
            }

            public ReadApiVersionStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer to create the object before filling in its properties.
            /// </summary>
            public ReadApiVersionStepPrototype()
            {

            }
            /// <summary>
            /// Factory method that creates new instances of ReadApiVersionStep.
            /// Input, output and call backs are also defined here.
            /// </summary>
            /// 
            /// <returns>New instance of the step.</returns>
            public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
            {
                ReadApiVersionStep step = new ReadApiVersionStep(_dna2, Simulation);
                // The string output is null until Execute has finished.
                visitor.DeclareStringOutput(step.GetOutputApiVersion, "Api Version");

                return step;
            }

            /// <summary>
            /// Serialization of prototype data. 
            /// </summary>
            /// <param name="dataStream">Stream containing serialized data.</param>
            /// <param name="fileServices">Service for serializing referenced files.</param>
            public void Serialize(System.IO.Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ReadApiVersionStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion
        }

        #endregion


    }
}
