/*
 * Tests that Utils.JsonConfigToConfigItems turns a node's JSON config into items for that node,
 * with combined service and item ids and values scaled into board units. It must reject unknown
 * items, text values, and axis values that lack a stage conversion. It also checks that
 * CheckForApiError passes an OK response through and throws on any other status.
 */
using System;
using System.Linq;
using Dna2DLib;
using StepInterfaces.Exceptions;
using Xunit;

namespace Tests.Dna2DLib
{
    public class ConfigTests
    {
        [Fact]
        public void ConfigJsonBecomesItemsInBoardUnits()
        {
            const string json = @"{
                ""NodeName"": ""AxisYL6482"",
                ""Conversions"": { ""Stage"": { ""Step"": 0.005 } },
                ""Services"": { ""Axis"": { ""Acceleration"": 100, ""MaxSpeed"": 2.5, ""OverCurrentThreshold"": 1.5, ""DeadTime"": 3 } }
            }";

            var items = Utils.JsonConfigToConfigItems(json);

            Assert.All(items, item => Assert.Equal(NodeIds.AxisY, item.NodeId));
            Assert.Equal(new[] { AllConfigurationIds.Axis_Acceleration, AllConfigurationIds.Axis_MaxSpeed,
                AllConfigurationIds.Axis_OverCurrentThreshold, AllConfigurationIds.Axis_DeadTime }, items.Select(i => i.ConfigId).ToArray());
            // With a stage step of 0.005, Acceleration 100 and MaxSpeed 2.5 are expected to become
            // 100 / 0.005 = 20000 and 2.5 / 0.005 = 500. OverCurrentThreshold 1.5 becomes 150, and
            // DeadTime 3 is left as it is. Rounding to six places keeps floating-point remainders
            // of the division out of the comparison.
            Assert.Equal(new double[] { 20000, 500, 150, 3 }, items.Select(i => Math.Round(i.Value, 6)).ToArray());
            // The low byte of the combined id is the Axis service's own config id.
            Assert.Equal((int)AxisConfigurationIds.MaxSpeed, (int)AllConfigurationIds.Axis_MaxSpeed & 0xFF);
        }

        [Fact]
        public void ConfigJsonWithUnknownItemsOrValuesIsRejected()
        {
            Assert.Throws<ArgumentException>(() => Utils.JsonConfigToConfigItems(
                @"{ ""NodeName"": ""DGMaster"", ""Services"": { ""DGMaster"": { ""NoSuchItem"": 1 } } }"));
            // A text value is refused with InvalidCastException even though the item name is
            // unknown as well.
            Assert.Throws<InvalidCastException>(() => Utils.JsonConfigToConfigItems(
                @"{ ""NodeName"": ""DGMaster"", ""Services"": { ""DGMaster"": { ""NoSuchItem"": ""fast"" } } }"));
            // Axis values need the stage conversion of an axis board.
            Assert.Throws<StepFailedException>(() => Utils.JsonConfigToConfigItems(
                @"{ ""NodeName"": ""AxisX"", ""Services"": { ""Axis"": { ""MaxSpeed"": 1 } } }"));
        }

        [Fact]
        public void CheckForApiErrorPassesOkAndThrowsOnFailure()
        {
            var ok = new Response { Status = CommunicationStatus.OK };
            // Assert.Same requires the very same response object back, not an equal copy.
            Assert.Same(ok, Utils.CheckForApiError(ok, "Step"));

            var failed = new Response { Status = CommunicationStatus.Timeout };
            var e = Assert.Throws<StepFailedException>(() => Utils.CheckForApiError(failed, "Step", "homing"));
            // The expected message has two spaces before the status name.
            Assert.Contains("while homing with a response of:  Timeout", e.Message);
        }
    }
}
