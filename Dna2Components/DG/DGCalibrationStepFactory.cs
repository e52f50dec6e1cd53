/*
 * Creates, restores and saves the prototype for the DG stage calibration step and turns it into a
 * DGCalibrationStep. Only the Simulation flag is stored. The Dna2 instance comes from the factory,
 * through the constructor in CreateNew or through the internal setter in Deserialize.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using Dna2CSharp;

namespace Dna2Components.DG
{
    public class DGCalibrationStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description { get { return "DG - Stage calibration"; } }

        internal DGCalibrationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new DGCalibrationStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DGCalibrationStepPrototype));
            // The private _dna2 is not in the XML, so it is set from the factory before the
            // prototype is handed back.
            DGCalibrationStepPrototype step = serializer.Deserialize(dataStream) as DGCalibrationStepPrototype;
            step.Dna2 = _dna2;
            return step;
        }

        public class DGCalibrationStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString() { return "DG - Stage calibration"; }

            public DGCalibrationStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }
            
            /// <summary>
            /// Needed by XmlSerializer, which builds the object this way and then fills Simulation
            /// from the stream.
            /// </summary>
            public DGCalibrationStepPrototype() { }
     

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // No outputs are declared, and the visitor is not used.
                var step = new DGCalibrationStep(_dna2, Simulation);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DGCalibrationStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
