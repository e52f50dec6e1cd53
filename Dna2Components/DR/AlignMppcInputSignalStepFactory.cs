/*
 * Factory and XML-serializable prototype for the MPPC alignment step. The prototype holds the
 * editable settings, each shown under its display name, and Instantiate copies them into a new
 * AlignMppcInputSignalStep together with two string inputs declared through the visitor. The Dna2
 * connection is not part of the XML, so CreateNew passes it in and Deserialize attaches it again
 * after reading.
 */
using System.IO;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System;
using Dna2DLib;
namespace Dna2Components.DR
{
    public class AlignMppcInputSignalStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => AlignMppcInputSignalStep.StepDescription;

        internal AlignMppcInputSignalStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new AlignMppcInputSignalStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // XmlSerializer builds the object through the parameterless constructor, so _dna2
            // stays unset until the setter below runs.
            XmlSerializer serializer = new XmlSerializer(typeof(AlignMppcInputSignalStepPrototype));
            var instance = serializer.Deserialize(dataStream) as AlignMppcInputSignalStepPrototype;
            instance.Dna2 = _dna2;
            return instance;
        }

        public class AlignMppcInputSignalStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Kept out of the XML; XmlSerializer also ignores the internal, setter-only property,
            /// so only the public settings are stored.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlagAttribute()]
            public bool Simulation { get; set; }

            /// <summary>
            /// Selects which channel pair the step reads: FamHex reads channels 1 and 2, RedNir
            /// reads channels 3 and 4, and the FAM/RED and HEX/NIR settings apply to whichever pair
            /// is chosen.
            /// </summary>
            [DisplayName("MPPC Type (FAM/HEX, RED/NIR)")]
            public MppcType MppcTypeSelected { get; set; }

            [DisplayName("FAM/RED Channel Target (counts)")]
            public UInt32 FamRedChannelTarget { get; set; }

            [DisplayName("FAM/RED Channel Mininum Threshold (counts)")]
            public UInt32 FamRedChannelThreshold { get; set; }

            [DisplayName("HEX/NIR Channel Target (counts)")]
            public UInt32 HexNirChannelTarget { get; set; }

            [DisplayName("HEX/NIR Channel Minimum Theshold (counts)")]
            public UInt32 HexNirChannelThreshold { get; set; }

            /// <summary>
            /// Seconds of sampling after the operator accepts, compared with the step's stopwatch.
            /// </summary>
            [DisplayName("Duration for data capture (sec)")]
            public UInt32 CaptureDataDuration { get; set; }

            [DisplayName("MPPC Part Number")]
            public string MppcPartNumber { get; set; }

            [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            [DisplayName("PeakData Folder Location")]
            public string PeakFolderLoc { get; set; }

            public AlignMppcInputSignalStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer; sets FamHex as the default, which deserialized XML
            /// overwrites when it contains that property.
            /// </summary>
            public AlignMppcInputSignalStepPrototype()
            {
                MppcTypeSelected = MppcType.FamHex;


            }

            public override string ToString()
            {
                return AlignMppcInputSignalStep.StepDescription;
            }

            /// <summary>
            /// Declares Operator Name and MPPC Serial Number as inputs; the step reads their values
            /// only when it writes its reports.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                IStep instance;

                instance = new AlignMppcInputSignalStep(
                    _dna2,
                    Simulation,
                    MppcTypeSelected,
                    FamRedChannelTarget,
                    FamRedChannelThreshold,
                    HexNirChannelTarget,
                    HexNirChannelThreshold,
                    CaptureDataDuration,
                    MppcPartNumber,
                    PeakFolderLoc,
                    visitor.DeclareStringInput("Operator Name"),
                    visitor.DeclareStringInput("MPPC Serial Number")
                    );


                return instance;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AlignMppcInputSignalStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
