/*
 * Computes two MPPC figures of merit by dividing each channel's counts by the LED power, and
 * records them in a PDF report. The factory is exported to MEF and needs no hardware handle, so
 * prototypes are created or deserialized without extra setup. The prototype declares five inputs
 * and binds two outputs to the step's getters. Execute computes both values first and then builds
 * the report. The MPPC type chooses the report title, the wavelength line and the channel labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DR
{
    /// <summary>
    /// The Export attribute lets MEF composition discover this factory, and it has no constructor
    /// arguments.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class ComputeMppcFiguresOfMeritStepFactory : IStepFactory
    {
        public string Description
        {
            get
            {
                return ComputeMppcFiguresOfMeritStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new ComputeMppcFiguresOfMeritStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ComputeMppcFiguresOfMeritStepPrototype));
            // The "as" cast gives null if the stream holds XML for a different type.
            ComputeMppcFiguresOfMeritStepPrototype result = serializer.Deserialize(dataStream) as ComputeMppcFiguresOfMeritStepPrototype;
            return result;
        }


        public class ComputeMppcFiguresOfMeritStepPrototype : IStepPrototype
        {
            [SimulationFlag]
            [DisplayName("Simulation")]
            public Boolean Simulation { get; set; }
            [DisplayName("MPPC Type")]
            public MppcType MppcType { get; set; }

            public override String ToString()
            {
                return ComputeMppcFiguresOfMeritStep.StepDescription;
            }

            /// <summary>
            /// FamHex is the default for new prototypes; during deserialization XmlSerializer
            /// overwrites it when the XML has an MppcType element.
            /// </summary>
            public ComputeMppcFiguresOfMeritStepPrototype()
            {
                this.MppcType = MppcType.FamHex;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Inputs are declared in the order LED power, FAM/RED counts, HEX/NIR counts,
                // serial number, operator name, and the constructor receives them in that same
                // order.
                var step = new ComputeMppcFiguresOfMeritStep(
                    Simulation,
                    MppcType,
                    visitor.DeclareDoubleInput("LED power nWatts"),
                    visitor.DeclareDoubleInput("FAM or RED channel counts"),
                    visitor.DeclareDoubleInput("HEX or NIR channel counts"),
                    visitor.DeclareStringInput("MPPC serial number"),
                    visitor.DeclareStringInput("Operator name"));
                // Outputs are bound to getters, so they read 0 until Execute has run.
                visitor.DeclareDoubleOutput(step.GetFamRedFom, "FAM or RED figure of merit", true);
                visitor.DeclareDoubleOutput(step.GetHexNirFom, "HEX or NIR figure of merit", true);

                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ComputeMppcFiguresOfMeritStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }

    public class ComputeMppcFiguresOfMeritStep : IStep
    {
        public const String StepDescription = "DR - Compute figure of merit for MPPCs";

        private Boolean _simulation;
        private readonly MppcType _mppcType;
        private readonly IInputSource<double> _ledPower;
        private readonly IInputSource<double> _famRedCounts;
        private readonly IInputSource<double> _hexNirCounts;
        private readonly IInputSource<string> _serialNumber;
        private readonly IInputSource<string> _operatorName;
        private double _famRedFigureOfMerit;
        private double _hexNirFigureOfMerit;

        private NodeContainer Detector;
        private Node DetectorNode;

        public ComputeMppcFiguresOfMeritStep(bool simulation,
                                             MppcType mppcType,
                                             IInputSource<double> ledPower,
                                             IInputSource<double> famRedCounts,
                                             IInputSource<double> hexNirCounts,
                                             IInputSource<string> serialNumber,
                                             IInputSource<string> operatorName)
        {
            this._mppcType = mppcType;
            this._ledPower = ledPower;
            this._famRedCounts = famRedCounts;
            this._hexNirCounts = hexNirCounts;
            this._serialNumber = serialNumber;
            this._operatorName = operatorName;
            this._simulation = simulation;
        }

        public async Task Execute()
        {
            // Example: 5000 counts over 2.5 nW gives 2000. Because this is double division, an LED
            // power of 0 gives infinity, or NaN when the counts are also 0.
            this._famRedFigureOfMerit = this._famRedCounts.Get() / this._ledPower.Get();
            this._hexNirFigureOfMerit = this._hexNirCounts.Get() / this._ledPower.Get();

            ReportPdf pdfFile;
            // The type chooses the report's second header string, and the serial number and
            // operator name are read here.
            if (this._mppcType == MppcType.FamHex)
            {
                pdfFile = new ReportPdf(this._operatorName.Get(), "FAX/HEX MPPC ", this._serialNumber.Get(), "MPPC Figure of Merit", "");
            }
            else
            {
                pdfFile = new ReportPdf(this._operatorName.Get(), "RED/NIR MPPC ", this._serialNumber.Get(), "MPPC Figure of Merit", "");
            }


            List<string> pdfReport = new List<string>();
            // The enum name is printed as is, for example "FamHex".
            pdfReport.Add("MPPC type:  " + this._mppcType.ToString());

            // Both branches add the same six lines in the same order and differ only in wavelength
            // and channel labels.
            if (this._mppcType == MppcType.FamHex)
            {
                pdfReport.Add("Wavelength = 550 nm");
                // Power and figures of merit use four decimals through "F4", while counts use
                // default double formatting.
                pdfReport.Add("LED Power:  " + this._ledPower.Get().ToString("F4"));
                pdfReport.Add("FAM counts:  " + this._famRedCounts.Get().ToString());
                pdfReport.Add("HEX counts:  " + this._hexNirCounts.Get().ToString());
                pdfReport.Add("FAM Figure of Merit:  " + this._famRedFigureOfMerit.ToString("F4"));
                pdfReport.Add("HEX Figure of Merit:  " + this._hexNirFigureOfMerit.ToString("F4"));
            }
            else
            {
                pdfReport.Add("Wavelength = 680 nm");
                pdfReport.Add("LED Power:  " + this._ledPower.Get().ToString("F4"));
                pdfReport.Add("RED counts:  " + this._famRedCounts.Get().ToString());
                pdfReport.Add("NIR counts:  " + this._hexNirCounts.Get().ToString());
                pdfReport.Add("RED Figure of Merit:  " + this._famRedFigureOfMerit.ToString("F4"));
                pdfReport.Add("NIR Figure of Merit:  " + this._hexNirFigureOfMerit.ToString("F4"));
            }
            // All collected lines go into the report in one call, and SavePdf writes the file only
            // after that.
            pdfFile.AddCenteredText(pdfReport, 0);
            pdfFile.SavePdf("");

        }

        /// <summary>
        /// Each getter returns the value from the last Execute, or 0 if Execute has not run.
        /// </summary>
        public double GetFamRedFom()
        {
            return this._famRedFigureOfMerit;
        }

        public double GetHexNirFom()
        {
            return this._hexNirFigureOfMerit;
        }
    }
}
