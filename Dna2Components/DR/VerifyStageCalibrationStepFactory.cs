/*
 * Factory and XML-serializable prototype for the stage calibration verification step. The
 * prototype holds the Simulation flag and a verification timeout in milliseconds. Instantiate
 * passes both, along with the Dna2 reference, to a new VerifyStageCalibrationStep. The Dna2
 * reference is not written to the XML, so Deserialize restores it from the factory.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components.DR
{
    public class VerifyStageCalibrationStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        public string Description => VerifyStageCalibrationStep.StepDescription;

        internal VerifyStageCalibrationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new VerifyStageCalibrationStepPrototype(_dna2);
        }

        public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
        {
            var xs = new XmlSerializer(typeof(VerifyStageCalibrationStepPrototype));
            var step = xs.Deserialize(dataStream) as VerifyStageCalibrationStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class VerifyStageCalibrationStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }


            #region Configuration parameters

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            /// <summary>
            /// This value limits only the wait for the verification result; DR initialization
            /// always waits its own fixed 300000 ms.
            /// </summary>
            [DisplayName("timeout(ms)")]
            public uint Timeout { get; set; }

            #endregion

            public override string ToString() =>
                VerifyStageCalibrationStep.StepDescription;

            public VerifyStageCalibrationStepPrototype(Dna2 dna2) :
                this()
            {
                _dna2 = dna2;
            }

            public VerifyStageCalibrationStepPrototype()
            {
                // The default of 900000 ms is fifteen minutes. XmlSerializer runs this constructor
                // before it reads, so a saved Timeout overrides the default, while XML that lacks
                // the element keeps it.
                Timeout = 900000;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var executor = new VerifyStageCalibrationStep(_dna2, Timeout, Simulation);

                return executor;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(VerifyStageCalibrationStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
