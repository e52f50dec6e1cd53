using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Dna2Components.DR
{
    /// <summary>
    /// Factory to configure and create a HandTestDrLoadCellStep.
    /// </summary>
    public class HandTestDrLoadCellStepFactory : StepInterfaces.IStepFactory
    {
        #region Fields
        private Dna2 _dna2;
        #endregion

        #region Properties
        /// <summary>
        /// Gets a short description of the HandTestDrLoadCellStep.
        /// </summary>
        public string Description
        {
            get
            {
                return "DR - Hand test lid force loadcell";
            }
        }
        #endregion

        #region Constructors
        internal HandTestDrLoadCellStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates a new instance of a HandTestDrLoadCellStepPrototype.
        /// </summary>
        /// <returns>The created step.</returns>
        public IStepPrototype CreateNew()
        {
            return new HandTestDrLoadCellStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes a HandTestDrLoadCellStepPrototype.
        /// </summary>
        /// <param name="dataStream">Stream to read serialized data from.</param>
        /// <param name="fileServices">The file services to use in deserializing the HandTestDrLoadCellStep.</param>
        /// <returns>The deserialized HandTestDrLoadCellStepPrototype.</returns>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(HandTestDrLoadCellStepPrototype));
            var serializable = serializer.Deserialize(dataStream) as HandTestDrLoadCellStepPrototype;
            serializable.Dna2 = _dna2;

            return serializable;
        }
        #endregion

        #region Nested types
        /// <summary>
        /// Nested class that defines a HandTestDrLoadCellStep.
        /// </summary>
        public class HandTestDrLoadCellStepPrototype : IStepPrototype
        {
            #region FIeld
            [NonSerialized]
            private Dna2 _dna2;


            #endregion

            #region Property
            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }
            #endregion

            public override string ToString()
            {
                return "DR - Hand test lid force loadcell";
            }

            #region Constructor
            public HandTestDrLoadCellStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Only MaxBaselineVoltage gets a default (0.25 V); ThresholdVoltage stays 0 unless
            /// set, in which case the test passes on the first reading that reaches the baseline.
            /// </summary>
            public HandTestDrLoadCellStepPrototype()
            {
                MaxBaselineVoltage = .25;
            }
            #endregion

            #region Methods
            /// <summary>
            /// Instantiates a new load cell test step.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {

                var step = new HandTestDrLoadCellStep(_dna2, ThresholdVoltage, MaxBaselineVoltage, Simulation);

                return step;
            }

            /// <summary>
            /// Serializes this prototype.
            /// </summary>
            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(HandTestDrLoadCellStepPrototype));
                serializer.Serialize(dataStream, this);
            }
            #endregion


            /// <summary>
            /// A rise in volts above the measured baseline, not an absolute reading.
            /// </summary>
            [DisplayName("Load Cell Response Theshold Voltage")]
            public double ThresholdVoltage { get; set; }


            [DisplayName("Maximum Acceptable Baseline Voltage")]
            public double MaxBaselineVoltage { get; set; }
        }
        #endregion
    }
}
