/*
 * Exported through MEF, this factory keeps the firmware image inside the saved sequence. Serialize
 * copies the file in under the resource name FirmwareImage, if it exists, and writes the prototype
 * as XML. Deserialize reads the XML, cuts the path down to the bare file name and copies the
 * stored resource out to a fresh temp folder. After loading, the prototype points at that copy,
 * and Instantiate passes whatever path the prototype holds at that time.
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
    public class FlashFirmwareStepFactory : IStepFactory
    {
        /// <summary>
        /// Serialize and Deserialize must use the same key for the image to round-trip.
        /// </summary>
        private const string ResourceFirmwareImage = "FirmwareImage";

        public string Description => FlashFirmwareStep.StepDescription;

        public IStepPrototype CreateNew() => new FlashFirmwareStepPrototype();

        /// <summary>
        /// The image is copied out of the saved sequence into a folder of its own under the temp
        /// folder, keeping its own file name, and the path is pointed there.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xs =
                new XmlSerializer(typeof(FlashFirmwareStepPrototype));
            var step = xs.Deserialize(dataStream) as FlashFirmwareStepPrototype;
            // This must run before the empty check and the Path.Combine below. An absolute saved
            // path such as C:\fw\app.bin becomes app.bin; without this step, Path.Combine would
            // return the absolute path unchanged.
            step.ConvertAbsolutePathsToRelative();

            if (step.FirmwareImagePath != "") // only copy out if user has specified a file
            {
                // Each step gets its own temp folder so images sharing a file name stay apart.
                var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                // The folder is created before CopyFileOut so the target path has a directory to
                // be written into.
                Directory.CreateDirectory(tempFolder);
                step.FirmwareImagePath = Path.Combine(tempFolder, step.FirmwareImagePath);
                fileServices.CopyFileOut(step.FirmwareImagePath, ResourceFirmwareImage);
            }
            
            return step;
        }

        public class FlashFirmwareStepPrototype : IStepPrototype
        {
            #region Configuration parameters

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Firmware Image")]
            [Editor(typeof (FileNameEditor), typeof (System.Drawing.Design.UITypeEditor))]
            public string FirmwareImagePath { get; set; }

            [DisplayName("Firmware Build Number")]
            public ushort FirmwareBuildNumber { get; set; }

            #endregion
            public override string ToString() =>
                FlashFirmwareStep.StepDescription;

            public FlashFirmwareStepPrototype()
            {
                // An empty path means no image is chosen, and Deserialize then skips the copy-out.
                FirmwareImagePath = "";
            }
          
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var executor = new FlashFirmwareStep(
                    boardSerialNumber: visitor.DeclareStringInput("Board serial number"),
                    firmwareImagePath: FirmwareImagePath,
                    BuildNumber : FirmwareBuildNumber,
                    simulation: Simulation);

                return executor;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // The image is stored only when the path names an existing file, but the path is
                // written to the XML either way.
                if (File.Exists(FirmwareImagePath))
                    fileServices.CopyFileIn(FirmwareImagePath, ResourceFirmwareImage);

                XmlSerializer xs = new XmlSerializer(typeof(FlashFirmwareStepPrototype));
                xs.Serialize(dataStream, this);
            }

            internal void ConvertAbsolutePathsToRelative()
            {
                // Path.GetFileName keeps the part after the last directory separator, e.g.
                // C:\fw\app.bin gives app.bin, and an empty path stays empty.
                FirmwareImagePath = Path.GetFileName(FirmwareImagePath);
            }
        }
    }
}
