using StepInterfaces;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using GenericComponents.UI;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericComponents
{
    /// <summary>
    /// Found by MEF as one of the step factories the workflow tool can offer.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(StepInterfaces.IStepFactory))]
    public class VisualInstructionsStepFactory : StepInterfaces.IStepFactory
    {
        public string Description
        {
            get { return "Visual Instructions"; }
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new VisualInstructionsStepPrototype();
        }

        public StepInterfaces.IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(VisualInstructionsStepPrototype));
            // DTDs are refused and no external resolver is set, so a loaded file cannot pull in
            // outside entities.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            VisualInstructionsStepPrototype retValue;
            using (var reader = XmlReader.Create(dataStream, readerSettings))
            {
                // A root of another type yields null here, and the image loop would then throw.
                retValue = serializer.Deserialize(reader) as VisualInstructionsStepPrototype;
            }

            //We need a temporary path to store the files that are being copied out
            string tempPath = Path.GetTempPath();
            Directory.CreateDirectory(tempPath);

            for (int i = 0; i < retValue.Images.Length; i++)
            {
                string path = retValue.Images[i];
                //Use a temporary directory so we aren't colliding with existing files
                //Need to add a uniqueID too because the prompts may just be the same files,
                //and multiple threads may try to deserialize them at once.
                //Only the file name part is used, so the copy always lands in the temporary directory.
                string dest = Path.Combine(tempPath, Guid.NewGuid() + "_" + Path.GetFileName(path));
                // When the bundled file is not found, the stored name is kept as it was.
                bool found = fileServices.CopyFileOut(dest, path);
                if (found)
                {
                    retValue.Images[i] = dest;
                }
            }
            return retValue;
        }

        public class VisualInstructionsStepPrototype : StepInterfaces.IStepPrototype
        {
            public VisualInstructionsStepPrototype()
            {
                InstructionText = string.Empty;
                Images = new string[] { };
            }

            [DefaultValue("")]
            [DisplayName("Caption")]
            public string Caption { get; set; }
            [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
            [DisplayName("Instruction Text")]
            [DefaultValue("")]
            public string InstructionText { get; set; }
            [Editor(typeof(ImageListEditor), typeof(UITypeEditor))]
            [DisplayName("Images")]
            public string[] Images { get; set; }


            public override string ToString()
            {
                return "Visual Instructions";
            }

            public StepInterfaces.IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new VisualInstructionsStep(Caption, InstructionText, Images);

                // The step reports completion through this output, which starts as false.
                visitor.DeclareBoolOutput(step.GetOutputResult, "Step completed", false);

                return step;
            }


            /// <summary>
            /// Afterwards Images again holds the original local paths, so the step stays usable in
            /// the editor.
            /// </summary>
            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                //Save what we currently have for later
                List<string> temp = new List<string>(Images);

                //Copy the files in and replace the file paths with what they are now
                for (int i = 0; i < Images.Length; i++)
                {
                    string prevFilename = Images[i];
                    // Entries that are not existing files are written out unchanged.
                    FileInfo fileInfo = new FileInfo(prevFilename);

                    //Only move in files, not white space
                    if (fileInfo.Exists)
                    {
                        //if we get the filename, then we get the folder names too.
                        //Split and reglue
                        string file = fileInfo.Name;
                        // Temporary copies are named "guid_name" on load, so any part that parses
                        // as a Guid is dropped to recover the bundled name; other underscores are
                        // dropped too, e.g. "a_b.png" becomes "ab.png".
                        string[] filename = file.Split('_');
                        List<string> collection = new List<string>();

                        //If it is temporary (guid), then we should leave it out
                        foreach (string s in filename)
                        {
                            Guid guid;
                            if (Guid.TryParse(s, out guid) == false)
                            {
                                collection.Add(s);
                            }
                        }

                        //Merge back up
                        file = collection.Aggregate(string.Empty, (a, s) => a += s);

                        // Bundles the file under the bare name that replaces its path in the saved
                        // XML.
                        fileServices.CopyFileIn(prevFilename, file);

                        //Overwrite with new information
                        Images[i] = file;
                    }
                }

                var serializer = new XmlSerializer(typeof(VisualInstructionsStepPrototype));
                // The XML must be written while Images holds bundled names, before the paths are
                // put back.
                serializer.Serialize(dataStream, this);


                //Reset image paths
                Images = temp.ToArray();
            }

        }
    }
}
