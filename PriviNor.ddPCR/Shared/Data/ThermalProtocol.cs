using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PriviNor.ddPCR.DataDefinitions;

namespace PriviNor.ddPCR.Shared.Data
{
    /// <summary>
    /// A thermal protocol as its run definition text gives it:
    /// <code>
    /// [ProtocolRunDefinition version 06.00]
    /// ;HOTLID 105,30      lid temperature (°C), lid setting
    /// ;TEMP 95.0,600      temperature step: °C, hold seconds
    /// ;RATE 2.0           ramp rate (°C/s) of the step above
    /// ;GOTO 2,39          run steps 2 (one-based) up to here again, 39 times
    /// </code>
    /// Lines end with CR or LF; other ';' lines (METHOD, VOLUME) do not change the run.
    /// </summary>
    public class ThermalProtocol
    {
        private const string Header = "[ProtocolRunDefinition";

        public List<IStep> StepsList { get; private set; } = new List<IStep>();

        public int LidTemperature { get; private set; }

        /// <summary>Seconds the run takes: heating the lid, then every step with its ramp and the repeats.</summary>
        public double EstimatedTimeToComplete { get; private set; }

        public static ReturnCodes UnserializeRunDefinition(string runDefinition, ref ThermalProtocol protocol)
        {
            var lines = (runDefinition ?? string.Empty).Split('\r', '\n')
                .Select(l => l.Trim('\0', ' ', '\t'))
                .Where(l => l.Length > 0)
                .ToList();
            if (lines.Count == 0 || !lines[0].StartsWith(Header, StringComparison.Ordinal))
                return ReturnCodes.ThermalProtocolParseError;

            var parsed = new ThermalProtocol();
            try
            {
                foreach (var line in lines.Skip(1).Where(l => l.StartsWith(";", StringComparison.Ordinal)))
                    parsed.ParseLine(line.Substring(1));
            }
            catch (FormatException)
            {
                return ReturnCodes.ThermalProtocolParseError;
            }

            if (parsed.StepsList.OfType<GotoStep>().Any(g => g.GotoTargetStepNumber < 0 || g.GotoTargetStepNumber >= g.StepNumber || g.GotoCycleNumber < 0))
                return ReturnCodes.ThermalProtocolParseError;

            var temperature = ProtocolConstants.c_ThermalCyclerDefaultStartTemperature;
            parsed.EstimatedTimeToComplete = Math.Max(0, parsed.LidTemperature - temperature) / ProtocolConstants.c_RunTimeGradientRampRate
                + parsed.RunTime(parsed.StepsList, ref temperature);
            protocol = parsed;
            return ReturnCodes.SUCCESS;
        }

        private void ParseLine(string line)
        {
            var space = line.IndexOf(' ');
            var keyword = space < 0 ? line : line.Substring(0, space);
            var text = space < 0 ? new string[0] : line.Substring(space + 1).Split(',');
            switch (keyword.ToUpperInvariant())
            {
                case "HOTLID":
                    LidTemperature = (int)Arg(text, 0);
                    break;
                case "TEMP":
                    StepsList.Add(new TemperatureStep { StepNumber = StepsList.Count, Temperature = Arg(text, 0), HoldTime = (int)Arg(text, 1) });
                    break;
                case "RATE":
                    if (StepsList.LastOrDefault() is TemperatureStep step)
                        step.RampRate = Arg(text, 0);
                    break;
                case "GOTO":
                    StepsList.Add(new GotoStep { StepNumber = StepsList.Count, GotoTargetStepNumber = (int)Arg(text, 0) - 1, GotoCycleNumber = (int)Arg(text, 1) });
                    break;
            }
        }

        private static double Number(string text)
        {
            return double.Parse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static double Arg(string[] args, int index)
        {
            if (index >= args.Length)
                throw new FormatException("Missing value " + (index + 1));
            return Number(args[index]);
        }

        /// <summary>Seconds to run the steps in order, a goto running its range again as many times as it says.</summary>
        private double RunTime(IEnumerable<IStep> steps, ref double temperature)
        {
            double seconds = 0;
            foreach (var step in steps)
            {
                switch (step)
                {
                    case TemperatureStep t:
                        seconds += Math.Abs(t.Temperature - temperature) / (t.RampRate > 0 ? t.RampRate : ProtocolConstants.c_RunTimeGradientRampRate) + t.HoldTime;
                        temperature = t.Temperature;
                        break;
                    case GotoStep g:
                        var range = StepsList.Skip(g.GotoTargetStepNumber).Take(g.StepNumber - g.GotoTargetStepNumber).ToList();
                        for (var i = 0; i < g.GotoCycleNumber; i++)
                            seconds += RunTime(range, ref temperature);
                        break;
                }
            }
            return seconds;
        }
    }
}
