/*
 * Checks that parsing a thermal-cycler run definition gives the lid temperature, numbered steps, a
 * goto step with its target and cycle count, and a time estimate that counts the repeated steps.
 * It also checks that malformed text returns a parse error and leaves the caller's protocol
 * reference untouched.
 */
using System.Linq;
using PriviNor.ddPCR.DataDefinitions;
using PriviNor.ddPCR.Shared.Data;
using Xunit;

namespace Tests.Simulator
{
    /// <summary>The run definition the thermal cycler plays in real time, in the form the check-protocol step writes it.</summary>
    public class ThermalProtocolTests
    {
        [Fact]
        public void RunDefinitionGivesStepsLidAndTheTimeWithTheGotoRepeats()
        {
            // Commands are separated by carriage returns, and the text ends in NUL padding, which
            // the parse has to accept. METHOD, HOTLID, VOLUME and RATE lines produce no steps of
            // their own.
            var text = "[ProtocolRunDefinition version 06.00]\r;METHOD CALC\r;HOTLID 105,30\r;VOLUME 40\r;TEMP 95.0,600\r;RATE 2.0\r"
                     + ";TEMP 94.0,30\r;RATE 2.0\r;TEMP 60.0,60\r;RATE 1.0\r;GOTO 2,2\r;TEMP 98.0,600\r;RATE 2.0\0\0\0";
            var protocol = new ThermalProtocol();

            Assert.Equal(ReturnCodes.SUCCESS, ThermalProtocol.UnserializeRunDefinition(text, ref protocol));
            Assert.Equal(105, protocol.LidTemperature);
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, protocol.StepsList.Select(s => s.StepNumber));
            var gotoStep = Assert.IsType<GotoStep>(protocol.StepsList[3]);
            // In the text, "GOTO 2" is translated to target 1, which is the StepNumber of the 94
            // degree step; the file numbers steps one higher than StepNumber.
            Assert.Equal(1, gotoStep.GotoTargetStepNumber);
            Assert.Equal(2, gotoStep.GotoCycleNumber);
            Assert.Equal(98.0, Assert.IsType<TemperatureStep>(protocol.StepsList[4]).Temperature);
            // Lid 25->105 at 2/s: 40 s. 95 (35 s + 600), 94 (0.5 + 30), 60 (34 at 1/s + 60), then steps 2-3
            // twice more: (17 + 30 + 34 + 60) x 2, then 98 (19 + 600).
            Assert.Equal(40 + 635 + 30.5 + 94 + 2 * 141 + 619, protocol.EstimatedTimeToComplete, 3);

            // The reference is kept so the test can show that every failed parse below leaves the
            // ref argument on the same object.
            var unchanged = protocol;
            // The first input fails for lack of the bracketed header, the second for a non-numeric
            // temperature, and the third for a GOTO aimed past the only step.
            Assert.Equal(ReturnCodes.ThermalProtocolParseError, ThermalProtocol.UnserializeRunDefinition(";TEMP 95,10", ref protocol));
            Assert.Equal(ReturnCodes.ThermalProtocolParseError, ThermalProtocol.UnserializeRunDefinition("[ProtocolRunDefinition]\r;TEMP x,10", ref protocol));
            Assert.Equal(ReturnCodes.ThermalProtocolParseError, ThermalProtocol.UnserializeRunDefinition("[ProtocolRunDefinition]\r;TEMP 95,10\r;GOTO 3,1", ref protocol));
            Assert.Same(unchanged, protocol);
        }
    }
}
