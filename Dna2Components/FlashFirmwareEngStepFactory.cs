/*
 * Exported through MEF as an IStepFactory, this factory creates and restores prototypes for the
 * engineering flashing step. A prototype stores only a Simulation flag and the file name as typed.
 * Serialize writes only that XML and stores no image data, so the file must exist at that path
 * when the step runs.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components
{
    [System.ComponentModel.Composition.Export(typeof(IStepFactory))]
    public class FlashFirmwareEngStepFactory : IStepFactory
    {
        public string Description => FlashFirmwareEngStep.StepDescription;

        public IStepPrototype CreateNew() => new FlashFirmwareEngStepPrototype();

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xs =
                new XmlSerializer(typeof(FlashFirmwareEngStepPrototype));
            var step = xs.Deserialize(dataStream) as FlashFirmwareEngStepPrototype;
            return step;
        }

        public class FlashFirmwareEngStepPrototype : IStepPrototype
        {
            #region Configuration parameters

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("File Name")]
            public string FileName { get; set; }

            #endregion
            public override string ToString() =>
                FlashFirmwareEngStep.StepDescription;

            public FlashFirmwareEngStepPrototype()
            {
                // With this empty default, Execute throws FileNotFoundException unless Simulation
                // is set, because File.Exists returns false for an empty path.
                FileName = "";
            }
          
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The serial number comes from an input source the visitor declares under the
                // label "Board serial number". The step calls Get on it only when it executes.
                var executor = new FlashFirmwareEngStep(
                    boardSerialNumber: visitor.DeclareStringInput("Board serial number"),
                    fileName : FileName,
                    simulation: Simulation);

                return executor;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof (FlashFirmwareEngStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
