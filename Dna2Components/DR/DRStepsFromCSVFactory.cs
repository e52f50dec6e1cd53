/*
 * Provides the step factory and editable prototype for a step that runs a protocol from a CSV
 * file, with folder settings for peak data and RedBox output. The factory creates prototypes
 * either fresh or from XML. When saving, the prototype's Serialize copies the CSV into the package
 * under one resource name and writes its settings as XML. Deserialize reverses this by extracting
 * that resource into a new temporary folder and pointing csvFileLoc at it. The Dna2 handle is not
 * part of the XML, so the factory attaches it after loading, and Instantiate passes it to the
 * running step.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2Components.Motor;

using NLog;

namespace Dna2Components.DR
{
    public class DRStepsFromCSVFactory : IStepFactory
    {
        /// <summary>
        /// Resource key under which the CSV is stored in the package and read back from it;
        /// Serialize and Deserialize must use the same name.
        /// </summary>
        private const string ResourceCsvFile = "CsvFile";

        private Dna2 _dna2;

        internal DRStepsFromCSVFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get { return "DR - Run CSV Protocol"; }
        }

        public IStepPrototype CreateNew()
        {
            return new DRStepsFromCSVPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var deserializer = new XmlSerializer(typeof(DRStepsFromCSVPrototype));
            var prototype = deserializer.Deserialize(dataStream) as DRStepsFromCSVPrototype;
            // Keeps only the file name, so the stored path is rebuilt below, e.g.
            // C:\runs\proto.csv becomes proto.csv and then ends up as <temp>\<random
            // name>\proto.csv.
            prototype.ConvertAbsolutePathsToRelative();
            // A null or empty path means no CSV was saved, so nothing is extracted and csvFileLoc
            // stays empty.
            if (!string.IsNullOrEmpty(prototype.csvFileLoc))
            {
                // Each step gets its own temp folder so CSV files sharing a file name stay apart.
                var tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(tempFolder);
                prototype.csvFileLoc = Path.Combine(tempFolder, prototype.csvFileLoc);
                fileServices.CopyFileOut(prototype.csvFileLoc, ResourceCsvFile);
            }
            // The XML does not carry the Dna2 handle; it must be set here, or Instantiate builds
            // the step with a null handle.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class DRStepsFromCSVPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            /// <summary>
            /// Constructor with the arguments that are deserialized from xml file.
            /// </summary>
            public DRStepsFromCSVPrototype(Dna2 dna2)
                : this()
            {
                this._dna2 = dna2;
            }
            /// <summary>
            /// Parameterless constructor required by XmlSerializer; prototypes made this way have
            /// no Dna2 handle until the Dna2 setter is used.
            /// </summary>
            public DRStepsFromCSVPrototype()
            {
            }

            /// <summary>
            /// Creation routine.
            /// </summary>
            /// <param name="visitor">This object is used for declaring the
            /// results of this step. (See <see cref="IInputDeclarer"/>).</param>
            /// <returns>The function creates and returns a new step.</returns>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Declares a string input named Instrument serial number and hands it to the step
                // together with the three paths and the simulation flag.
                var drStepsFromCSVStep = new DRStepsFromCSV(_dna2, csvFileLoc, peakFolderLoc, redBoxFolderLoc, visitor.DeclareStringInput("Instrument serial number"), Simulation);
                return drStepsFromCSVStep;
            }

            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            public bool Simulation
            {
                get;
                set;
            }

            [Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
            [DisplayName("CSV Location")]
            public string csvFileLoc
            {
                get;
                set;
            }

            [DisplayName("PeakData Folder Location")]
            [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            public string peakFolderLoc
            {
                get;
                set;
            }

            [DisplayName("RedBox Folder Location")]
            [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            public string redBoxFolderLoc
            {
                get;
                set;
            }

            public override string ToString()
            {
                return "DR - Run CSV Protocol";
            }

            /// <summary>
            /// Copies the necessary files into the designated directory.
            /// <param name="dataStream"></param>
            /// <param name="fileServices"></param>
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // A missing file is skipped, so the package then holds no CSV resource while
                // csvFileLoc is still written to the XML.
                if (File.Exists(csvFileLoc))
                    fileServices.CopyFileIn(csvFileLoc, ResourceCsvFile);
                var serializer = new XmlSerializer(typeof(DRStepsFromCSVPrototype));
                serializer.Serialize(dataStream, this);
            }

            internal void ConvertAbsolutePathsToRelative()
            {
                // Strips all directories and keeps only the file name; a null path stays null
                // under Path.GetFileName.
                csvFileLoc = Path.GetFileName(csvFileLoc);
            }
        }
    }
}
