/*
 * Creates and restores the settings object for the one-chip DG step. New prototypes get default
 * values and the factory's Dna2. Deserialized ones are read back from XML and then given the same
 * Dna2. Instantiate turns the current settings into a DgOneChipStep.
 */
using System;
using System.Xml.Serialization;
using StepInterfaces;
using System.IO;
using System.ComponentModel;
using StepInterfaces.Attributes;

using System.Threading;

namespace Dna2Components.DG
{
    public class DgOneChipStepFactory : IStepFactory 
    {
        private Dna2 _dna2;

        internal DgOneChipStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get { return "DG - DG One Chip"; }
        }

        public IStepPrototype CreateNew()
        {
            return new DgOneChipStepPrototype(_dna2);
        }

        /// <summary>
        /// XmlSerializer writes only public read/write properties, so the Dna2 reference is never
        /// in the stream. It has to be set here before Instantiate can pass it on.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DgOneChipStepPrototype));
            DgOneChipStepPrototype result = serializer.Deserialize(dataStream) as DgOneChipStepPrototype;
            result.Dna2 = _dna2;
            return result;
        }

        public class DgOneChipStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #region property members

            private bool _simulation;
            private  ChipPosition _chipId;
            private bool _accelerated;
            private bool _loggingEnabled;
            private uint _timeout;

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            [DisplayName("Chip ID")]
            public ChipPosition ChipId
            {
                get { return _chipId; }
                set { _chipId = value; }
            }

            [DisplayName("Accelerated?")]
            public bool Accelerated
            {
                get { return _accelerated; }
                set { _accelerated = value; }
            }

            [DisplayName("Enable Logging?")]
            public bool LoggingEnabled
            {
                get { return _loggingEnabled; }
                set { _loggingEnabled = value; }
            }

            /// <summary>
            /// Handed to the step as its event wait, in milliseconds.
            /// </summary>
            [DisplayName("Timeout (msec)")]
            public uint Timeout
            {
                get { return _timeout; }
                set { _timeout = value; }
            }
            #endregion

            public override string ToString()
            {
                return "DG - DG One Chip";
            }

            public DgOneChipStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Parameterless constructor required by XmlSerializer. It sets the values that stay in
            /// place when the XML lacks an element: chip 1, not accelerated, logging off,
            /// simulation off from the field default, and the timeout below.
            /// </summary>
            public DgOneChipStepPrototype()
            {
                //Default:
                _chipId = ChipPosition.CHIP1;
                _accelerated = false;
                _loggingEnabled = false;

                _timeout = 600000; //Default timeout 10 mins = 600,000ms
            }

            /// <summary>
            /// Each call builds a new step from the property values at that moment, so later edits
            /// to the prototype do not reach steps already created.
            /// </summary>
            public IStep Instantiate( IInstantiationVisitor visitor)
            {
                DgOneChipStep step = new DgOneChipStep(_dna2, ChipId, Accelerated, LoggingEnabled, Simulation, Timeout);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DgOneChipStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
