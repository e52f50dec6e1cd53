using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2Components.Instrument;
using Dna2CSharp;
using Dna2DLib;
using Dna2Stub;
using GenericComponents;
using StepSequencing;
using Tests.Components.BottleFanController;
using Tests.StepFramework;
using Xunit;

namespace Tests.Components.Instrument
{
    /// <summary>
    /// Instrument steps of the "Dna2 System" context (serial-number report, instrument info, OTP, plate tag,
    /// boards' status), run by the engine over TCP to the Dna2 stand-in with the boards of
    /// data/components/Instrument/instrument.json.
    /// </summary>
    public class InstrumentTests
    {
        private const string DeviceFile = "../Instrument/instrument.json";

        private static T Step<T>(Dna2SystemSet set, string name) where T : class => (T)((RenderedStepNode)set.Run.Node(name)).Step;

        private static Sequence.StepNode Text(string name, string text) =>
            StepSetRun.Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, name, p => p.FixedText = text);

        /// <summary>The text drawn on a PDF's pages: its content streams (zlib), inflated.</summary>
        private static string PdfText(string path)
        {
            var file = File.ReadAllBytes(path);
            var text = new StringBuilder();
            foreach (Match stream in Regex.Matches(Encoding.GetEncoding(28591).GetString(file), "(?<!end)stream\r?\n"))
                using (var inflate = new DeflateStream(new MemoryStream(file, stream.Index + stream.Length + 2, file.Length - stream.Index - stream.Length - 2), CompressionMode.Decompress))
                using (var reader = new StreamReader(inflate, Encoding.GetEncoding(28591)))
                    try { text.Append(reader.ReadToEnd()); } catch (IOException) { } catch (InvalidDataException) { }
            return text.ToString();
        }

        /// <summary>
        /// The whole-instrument report reads every board's ident: the PDF names the operator, the instrument
        /// serial number and each board's serial, hardware and firmware versions.
        /// </summary>
        [Fact]
        public void SerialNumberReportListsEveryBoardsIdent()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var name = Text("operator", "Ada");
                var report = set.Add<SerialNumberReportStepFactory.SerialNumberReportStepPrototype>(SerialNumberReportStep.StepDescription, "report", p => p.UUT = UnitUnderTestType.None);
                StepSetRun.Map(report, "Operator name", name, "Output Value");

                Assert.Equal(new[] { "operator:Succeeded", "report:Succeeded" }, set.Execute(name));
                string pdf = PdfText(Directory.GetFiles(set.Run.Dir, "Serial Number Report_*.pdf").Single());
                foreach (var line in new[] { "(Operator:  Ada)", "(QX One Instrument Serial Number:  QX-100)", "DG Module Serial Number:  DG-300",
                    "TC Module Serial Number:  TC-400", "DR Module Serial Number:  DR-500", "- Serial number:  SN-PistonPump2",
                    "- Serial number:  SN-FrontDoorBoard", "- Hardware version number:  HW-21", "- Firmware version:  2.13" })
                    Assert.Contains(line, pdf);
            }
        }

        /// <summary>
        /// The DR serial number set is saved to the instrument info file, sent to the instrument master and
        /// shown back (the operator closes the message) with the serial numbers of the instrument and modules.
        /// </summary>
        [Fact]
        public void InstrumentInfoSetIsShownBack()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                using (var set = new Dna2SystemSet(DeviceFile))
                {
                    var serial = Text("serial", "DR-77");
                    var info = set.Add<object>(SetZenleRaInfoStep.StepDescription, "set");
                    StepSetRun.Map(info, "DR Serial Number", serial, "Output Value");
                    set.Add<object>(ShowZenleRaInfoStep.StepDescription, "show");
                    var operatorTask = Task.Run(() => StepSetRun.Answer(f => f.GetType().Name == "MessageBoxForm", f => StepSetRun.Click(f, "OK")));

                    Assert.Equal(new[] { "serial:Succeeded", "set:Succeeded", "show:Succeeded" }, set.Execute(serial));
                    operatorTask.Wait();
                    Assert.Equal("DR-77", File.ReadAllText(Path.Combine(set.Run.Dir, "Instrument", "InstrumentInfo.json")));
                    var shown = Step<ShowZenleRaInfoStep>(set, "show");
                    Assert.Equal(new[] { "DR-500", "DG-300", "TC-400", "DR-77" },
                        new[] { shown.GetZenleRaSerialNumber(), shown.GetDgSerialNumber(), shown.GetTcSerialNumber(), shown.GetDrSerialNumber() });
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        /// <summary>
        /// A CAN id written to a board's OTP is what its ident reports: the verify step passes on it and names
        /// both ids on any other; text that is no CAN id fails the write.
        /// </summary>
        [Theory]
        [InlineData("0x47", 71.0, "verify:Succeeded", null)]
        [InlineData("0x47", 70.0, "verify:Faulted", "CAN Id 71 does not match the expected CAN ID of 70")]
        [InlineData("0x4G", 71.0, "write:Faulted", "Incorrect device CAN-ID input.")]
        public void OtpCanIdWrittenIsVerified(string canId, double expected, string state, string error)
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var id = Text("id", canId);
                var number = StepSetRun.Step<ConstantValueStepFactory.ConstantValueStepPrototype>(ConstantValueStep.StepDescription, "expected", p => p.ConstantValue = expected);
                var write = set.Add<OtpWriteStepFactory.OtpWriteStepPrototype>(OtpWriteStep.StepDescription, "write", p =>
                {
                    p.TargetHw = NodeIds.AxisX;
                    p.TargetOtpId = OtpEntryId_e.CAN_ID;
                });
                StepSetRun.Map(write, "Otp Data", id, "Output Value");
                var verify = set.Add<OtpVerifyCanIdStepFactory.OtpVerifyCanIdStepPrototype>(OtpVerifyCanIdStep.StepDescription, "verify", p => p.TargetHw = NodeIds.AxisX);
                StepSetRun.Map(verify, "Expected CAN Id", number, "Floating point number");

                var states = set.Execute(id, number);
                Assert.Contains(state, states);
                if (error != null)
                    Assert.Contains(error, set.Run.Prompts.Single());
            }
        }

        /// <summary>With its Simulation flag set, the OTP write checks its input and writes nothing to the board.</summary>
        [Fact]
        public void OtpWriteInSimulationWritesNothing()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var id = Text("id", "0x47");
                var write = set.Add<OtpWriteStepFactory.OtpWriteStepPrototype>(OtpWriteStep.StepDescription, "write", p =>
                {
                    p.TargetHw = NodeIds.AxisX;
                    p.TargetOtpId = OtpEntryId_e.CAN_ID;
                    p.Simulation = true;
                });
                StepSetRun.Map(write, "Otp Data", id, "Output Value");

                Assert.Equal(new[] { "id:Succeeded", "write:Succeeded" }, set.Execute(id));
                Assert.Null(Dna2Sim.BulkData((int)NodeIds.AxisX, (int)AxisXBulkTransferTypes.BulkTypeWriteOtpData));
            }
        }

        /// <summary>A CAN id of two bytes (two ids written) is read back whole, in hex.</summary>
        [Fact]
        public void OtpCanIdOfTwoBytesIsReadInHex()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var id = Text("id", "0x47 0x10");
                var write = set.Add<OtpWriteStepFactory.OtpWriteStepPrototype>(OtpWriteStep.StepDescription, "write", p =>
                {
                    p.TargetHw = NodeIds.AxisX;
                    p.TargetOtpId = OtpEntryId_e.CAN_ID;
                });
                StepSetRun.Map(write, "Otp Data", id, "Output Value");
                set.Add<OtpReadStepFactory.OtpReadStepPrototype>(OtpReadStep.StepDescription, "read", p =>
                {
                    p.TargetHw = NodeIds.AxisX;
                    p.TargetOtpId = OtpEntryId_e.CAN_ID;
                });

                Assert.Equal(new[] { "id:Succeeded", "write:Succeeded", "read:Succeeded" }, set.Execute(id));
                Assert.Equal("0x1047", Step<OtpReadStep>(set, "read").GetOutputOtpData());
            }
        }

        /// <summary>Each field written by "OTP Write All" is read back from the board's ident under its OTP id.</summary>
        [Fact]
        public void OtpFieldsWrittenAreReadBack()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                var fields = new[] { Text("material", "MAT-9"), Text("serial", "SN-9"), Text("can", "<none>"), Text("dir", "DIR-9"), Text("module", "MOD-9") };
                var write = set.Add<OtpWriteAllStepFactory.OtpWriteAllStepPrototype>(OtpWriteAllStep.StepDescription, "write", p => p.TargetHw = NodeIds.AxisY);
                foreach (var input in new[] { "Material No", "Board Serial No", "CanId(s)", "DIR No", "Module Serial No" }.Zip(fields, (i, f) => new { i, f }))
                    StepSetRun.Map(write, input.i, input.f, "Output Value");
                var ids = new[] { OtpEntryId_e.MATERIAL_NUMBER, OtpEntryId_e.SERIAL_NUMBER, OtpEntryId_e.DIR_NUMBER, OtpEntryId_e.MODULE_SERIAL_NUMBER };
                foreach (var id in ids)
                    set.Add<OtpReadStepFactory.OtpReadStepPrototype>(OtpReadStep.StepDescription, id.ToString(), p =>
                    {
                        p.TargetHw = NodeIds.AxisY;
                        p.TargetOtpId = id;
                    });

                set.Execute(fields);
                Assert.All(set.Run.StepStates(), s => Assert.EndsWith(":Succeeded", s));
                Assert.Equal(new[] { "MAT-9", "SN-9", "DIR-9", "MOD-9" }, ids.Select(id => Step<OtpReadStep>(set, id.ToString()).GetOutputOtpData()));
            }
        }

        /// <summary>
        /// The front reader reads the same tag twice; the TC reader's tag is written back with its TC and
        /// plate status bits inverted, read back and checked, then inverted again: it ends as it began.
        /// </summary>
        [Fact]
        public void PlateTagIsReadAndWritten()
        {
            using (var set = new Dna2SystemSet(DeviceFile))
            {
                set.Add<PlateRfidTagReadStepFactory.PlateRfidTagReadStepPrototype>(PlateRfidTagReadStep.StepDescription, "front", p => p.RfidReader = PlateTagReader_e.FRONT_RFID);
                set.Add<PlateRfidTagReadStepFactory.PlateRfidTagReadStepPrototype>(PlateRfidTagReadStep.StepDescription, "tc", p => p.RfidReader = PlateTagReader_e.TC_RFID);

                Assert.Equal(new[] { "front:Succeeded", "tc:Succeeded" }, set.Execute());
                var written = Dna2Sim.BulkData((int)NodeIds.BottleAndFanController, (int)BottleAndFanControllerBulkTransferTypes.BulkTypeWritePlateRFID);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 0x0F }, written.Take(7));
                Assert.Equal(new byte[] { 0x55, 0x3C }, written.Skip(102));
            }
        }

        /// <summary>
        /// Every board's status bits, reset reason and assertion are listed in the report window (closed by the
        /// operator) and saved under the serial number; boards not on the bus are named.
        /// </summary>
        [Fact]
        public void BoardsStatusAndAssertInfoAreReportedAndSaved()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                using (var set = new Dna2SystemSet(DeviceFile))
                {
                    var serial = Text("serial", "QX-100");
                    var report = set.Add<object>(GetStatusAndAssertInfoStep.StepDescription, "status");
                    StepSetRun.Map(report, "Serial Number", serial, "Output Value");

                    Assert.Equal(new[] { "serial:Succeeded", "status:Succeeded" }, set.Execute(serial));
                    // The report stays open after the step for the operator to read and close.
                    string shown = null;
                    StepSetRun.Answer(f => f is GetAssertInfoForm, f =>
                    {
                        shown = StepSetRun.AllControls(f).OfType<TextBox>().Single().Text;
                        f.Close();
                    });
                    string saved = File.ReadAllText(Directory.GetFiles(set.Run.Dir, "QX-100_BoardsStatusAndAssertInfo_*.txt").Single());
                    Assert.StartsWith("22 nodes found.", saved);
                    Assert.Contains("Node: InstrumentMaster\r\nBoardStatus: 0x1001\r\n    STATUS_CORRUPT_CONFIG\r\n    STATUS_ASSERT_CALLED\r\n" +
                        "LastResetReason: 0x4\r\n    RESET_REASON_POWER_ON_RESET\r\nAssertInfo: assert failed: motor.c:120", saved.Replace(Environment.NewLine, "\r\n"));
                    Assert.EndsWith("The following nodes were not found:\r\nMasterPlaceholder\r\nBusSentinel\r\n-----------------------------------------------\r\n", saved.Replace(Environment.NewLine, "\r\n"));
                    Assert.EndsWith("This report has been saved to " + Directory.GetFiles(set.Run.Dir, "*.txt").Single(), shown.TrimEnd());
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }
    }
}
