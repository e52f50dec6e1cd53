/*
 * Builds a test step that writes one OTP entry to a chosen node through OtpWrite, along with its
 * factory and an XML-serializable prototype. The prototype holds the target, entry id and
 * simulation flag set by the designer. Instantiate declares a string input and passes it, with
 * those settings, to a new step. Execute reads that input, turns CAN_ID text into raw byte
 * characters after checking it, and then writes unless simulation is set. The Dna2 handle is not
 * part of the XML, so the factory gives it to each prototype it creates or loads.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using System.ComponentModel;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System.IO;
using Dna2CSharp;
using Dna2DLib;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Dna2Components.Instrument
{

    public class OtpWriteStep : IStep
    {
        public const string StepDescription = "Instrument - OTP Write";

        public OtpWriteStep(Dna2 dna2, NodeIds target, OtpEntryId_e otpid, IInputSource<string> otp_data, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _target = target;
            _otp_id = otpid;
            _otp_data = otp_data;
        }

        public async Task Execute()
        {
            string wdata = _otp_data.Get();
            if (_otp_id == OtpEntryId_e.CAN_ID)
            {
                // Only hex digits, spaces and 'x' get past this check, so a minus sign, comma or
                // tab fails the step before any parsing.
                if (Regex.IsMatch(wdata, "[^0-9A-Fa-f x]"))
                    throw new StepFailedException(StepDescription, "Incorrect device CAN-ID input.");

                // Splitting on single spaces means two spaces in a row give an empty token, and
                // TryParse then rejects it with the conversion error.
                string[] input = wdata.Split(' ');
                wdata = "";
                byte canvalue;
                for (int i = 0; i < input.Length; i++)
                {
                    var NumberStyle = NumberStyles.Integer;
                    // A token containing an 'x' is parsed as hex after its leading '0' and 'x'
                    // characters are stripped, so "0x1F" becomes "1F" = 31, while a token without
                    // one is decimal, so "31" is also 31.
                    if (input[i].Contains("0x") || input[i].Contains("x"))
                    {
                        input[i] = input[i].TrimStart(new char[] { '0', 'x' });
                        NumberStyle = NumberStyles.HexNumber;
                    }
                    if (!byte.TryParse(input[i], NumberStyle, null, out canvalue))
                        throw new StepFailedException(StepDescription, "Error conveting CAN-ID.");
                    // Zero is rejected, and so is any value above 0x7F, which the ASCII encoding
                    // in OtpWrite cannot carry.
                    if ((canvalue <= 0) || (canvalue > 0x7F))
                        throw new StepFailedException(StepDescription, "Device CAN-ID out of range.");

                    // Each value becomes one char, so "0x12 0x34" is passed on as a two-character
                    // string with code points 0x12 and 0x34.
                    wdata = wdata + (char)canvalue;
                }

            }
            // When the Simulation flag is set, the input is still checked but nothing is written.
            if (_simulation)
                return;
            OtpWrite otpwriter = new OtpWrite();
            // For entries other than CAN_ID the input text reaches the writer unchanged.
            await otpwriter.WriteOtp(_dna2, _target, _otp_id, wdata, StepDescription, "");
        }

        Dna2 _dna2;
        bool _simulation;

        NodeIds _target;
        OtpEntryId_e _otp_id;

        readonly IInputSource<string> _otp_data;
    }

    public class OtpWriteStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description { get { return OtpWriteStep.StepDescription; } }

        internal OtpWriteStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new OtpWriteStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xml = new XmlSerializer(typeof(OtpWriteStepPrototype));
            OtpWriteStepPrototype result = xml.Deserialize(dataStream) as OtpWriteStepPrototype;
            // XmlSerializer does not write the private Dna2 field, so the loaded prototype
            // receives it here before Instantiate can use it.
            result.Dna2 = _dna2;
            return result;
        }

        public class OtpWriteStepPrototype : IStepPrototype
        {
            private const string ResourceTagData = "OtpData";

            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [System.ComponentModel.DisplayName("Simulation"), SimulationFlag()]
            public bool Simulation { get; set; }

            [System.ComponentModel.DisplayName("OTP Target")]
            public NodeIds TargetHw { get; set; }

            [System.ComponentModel.DisplayName("OTP ID")]
            public OtpEntryId_e TargetOtpId { get; set; }

            public override string ToString()
            {
                return OtpWriteStep.StepDescription;
            }

            public OtpWriteStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor and runs it before
            /// applying the XML values, so these defaults remain for any property missing from the
            /// file.
            /// </summary>
            public OtpWriteStepPrototype()
            {
                TargetHw = NodeIds.InstrumentMaster;
                TargetOtpId = OtpEntryId_e.SERIAL_NUMBER;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {

                // Only the input source named "Otp Data" is bound here, and its value is read
                // later, on each Execute.
                var res = new OtpWriteStep(_dna2, TargetHw, TargetOtpId, visitor.DeclareStringInput("Otp Data"), Simulation);
                return res;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xml = new XmlSerializer(typeof(OtpWriteStepPrototype));
                xml.Serialize(dataStream, this);
            }
        }
    }
}
