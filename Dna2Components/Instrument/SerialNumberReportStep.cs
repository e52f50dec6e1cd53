/*
 * Builds a PDF serial-number report for one module (DG, TC or DR) or for the whole instrument,
 * chosen by the unit-under-test type given at construction. Execute reads identity records from
 * instrument nodes through Utils.GetIdentForNode, uses one node's ModuleSerialNumber in the report
 * header, and has the Format helpers append indented text lines to the shared _reportText list.
 * FormatBoardInfo always writes to that field, so the helpers only produce one coherent list
 * because Execute hands them that same list. All node reads are awaited one after another, and if
 * any read throws, no PDF is saved for that run.
 */
using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dna2Components.Instrument
{
    /// <summary>
    /// Test step that produces the report when Execute is awaited; it holds no result beyond the
    /// saved PDF.
    /// </summary>
    public class SerialNumberReportStep : IStep
    {
        public const string StepDescription = "Instrument - Generate Module/Instrument Serial Number Report";
        private Dna2 _dna2;
        private readonly IInputSource<string> _operatorName;
        private readonly UnitUnderTestType _uut;
        /// <summary>
        /// Line buffer shared by Execute and all Format helpers; it is replaced at the start of
        /// each Execute and cleared between pages.
        /// </summary>
        private List<string> _reportText;
        /// <summary>
        /// Report document for the current run, created inside the chosen case before any lines are
        /// added.
        /// </summary>
        private ReportPdf _report;
        private bool _simulation;

        /// <summary>
        /// The operator name is not read here; Get is called on the input source only when Execute
        /// builds the report header.
        /// </summary>
        public SerialNumberReportStep(Dna2 dna2, IInputSource<string> name, UnitUnderTestType uut, bool simulation)
        {
            //input variables
            _dna2 = dna2;
            _operatorName = name;
            _uut = uut;
            _simulation = simulation;
        }
            
        public async Task Execute()
        {
            // A fresh list per run keeps lines from an earlier Execute out of this report.
            _reportText = new List<string>();

            switch (_uut)
            {
                case UnitUnderTestType.DG:
                {
                    // The DG header serial is the local controller's ModuleSerialNumber, and
                    // FormatDgReport reads the same node again for its own first line.
                    Ident boardInfoDg = await Utils.GetIdentForNode(_dna2.Client, NodeIds.DGLocalController);
                    _report = new ReportPdf(_operatorName.Get(), "DG Module", boardInfoDg.ModuleSerialNumber, "Serial Number Report", "");
                    // Fills the list with 11 lines: a module line, then a label plus four detail
                    // lines for each of the two boards.
                    await FormatDgReport(_reportText);
                    _report.AddCenteredText(_reportText);
                    _report.SavePdf("");
                    break;
                }
                case UnitUnderTestType.TC:
                {
                    // The TC header serial comes from the ejector node, matching the serial line
                    // FormatTcReport writes.
                    Ident boardInfoTc = await Utils.GetIdentForNode(_dna2.Client, NodeIds.TCEjector);
                    _report = new ReportPdf(_operatorName.Get(), "TC Module", boardInfoTc.ModuleSerialNumber, "Serial Number Report", "");
                    await FormatTcReport(_reportText);
                    _report.AddCenteredText(_reportText);
                    _report.SavePdf("");
                    break;
                }
                case UnitUnderTestType.DR:
                {
                    // The DR header serial comes from the InstrumentMaster node, which
                    // FormatDrReport also uses for its module serial line.
                    Ident boardInfoDr = await Utils.GetIdentForNode(_dna2.Client, NodeIds.InstrumentMaster);
                    _report = new ReportPdf(_operatorName.Get(), "DR Module", boardInfoDr.ModuleSerialNumber, "Serial Number Report", "");
                    await FormatDrReport(_reportText);
                    _report.AddCenteredText(_reportText);
                    _report.SavePdf("");
                    break;
                }
                // Whole-instrument report with three pages: DG and TC together, then DR, then the
                // chassis boards.
                case UnitUnderTestType.None:
                {
                    Ident boardInfo = await Utils.GetIdentForNode(_dna2.Client, NodeIds.HandlerYAxis);
                    _report = new ReportPdf(_operatorName.Get(), "QX One Instrument", boardInfo.ModuleSerialNumber, "Serial Number Report", "");
                    // Both calls append to the same list, so the first page holds 22 lines, 11
                    // from each module.
                    await FormatDgReport(_reportText); 
                    await FormatTcReport(_reportText);
                    _report.AddCenteredText(_reportText);
                    _report.NewPage();
                    // Emptying the list here means the second page carries only the 51 DR lines,
                    // not the DG and TC lines again.
                    _reportText.Clear();
                    await FormatDrReport(_reportText);
                    _report.AddCenteredText(_reportText);
                    _report.NewPage();

                    // The variable named axisY holds the HandlerXAxis ident and is printed under
                    // the "Handler X Axis" label below.
                    Ident axisY = await Utils.GetIdentForNode(_dna2.Client, NodeIds.HandlerXAxis);
                    Ident axisZ = await Utils.GetIdentForNode(_dna2.Client, NodeIds.HandlerZAxis);
                    Ident entryHotel = await Utils.GetIdentForNode(_dna2.Client, NodeIds.EntryHotel);
                    Ident exitHotel = await Utils.GetIdentForNode(_dna2.Client, NodeIds.ExitHotel);
                    Ident fanBottleController = await Utils.GetIdentForNode(_dna2.Client, NodeIds.BottleAndFanController);
                    Ident frontDoor = await Utils.GetIdentForNode(_dna2.Client, NodeIds.FrontDoorBoard);
                    Ident powerAndCanDistribution = await Utils.GetIdentForNode(_dna2.Client, NodeIds.PowerCanDist);

                    // Cleared so the chassis page starts empty; it ends with 41 lines, a heading
                    // plus five lines for each of eight boards.
                    _reportText.Clear();
                    _reportText.Add("Chassis Boards");
                    _reportText.Add("    - Handler X Axis:");
                    FormatBoardInfo(axisY);
                    _reportText.Add("    - Handler Y Axis:");
                    // This entry uses the HandlerYAxis ident read at the start of this case, which
                    // also supplies the instrument serial number in the report header.
                    FormatBoardInfo(boardInfo);
                    _reportText.Add("    - Handler Z Axis:");
                    FormatBoardInfo(axisZ);
                    _reportText.Add("    - Entry Hotel:");
                    FormatBoardInfo(entryHotel);
                    _reportText.Add("    - Exit Hotel:");
                    FormatBoardInfo(exitHotel);
                    _reportText.Add("    - Bottle and Fan Controller:");
                    FormatBoardInfo(fanBottleController);
                    _reportText.Add("    - Front Door Board:");
                    FormatBoardInfo(frontDoor);
                    _reportText.Add("    Power and Can Distribution:");
                    FormatBoardInfo(powerAndCanDistribution);
                    // No NewPage follows, so the chassis lines are the final page before saving.
                    _report.AddCenteredText(_reportText);

                    _report.SavePdf("");
                    break;
                }
                // Any other type value creates and saves no report.
                default:
                    break;
            }
        }

        /// <summary>
        /// formats the DG report layout
        /// </summary>
        private async Task FormatDgReport(List<string> reportText)
        {
            //**********DG section**********
            Ident dgBoard = await Utils.GetIdentForNode(_dna2.Client, NodeIds.DGLocalController);
            // The DG module serial line uses the local controller's ModuleSerialNumber; the
            // fluidics board only contributes board-level details.
            Ident dgFluidicsBoard = await Utils.GetIdentForNode(_dna2.Client, NodeIds.DGFluidicsController);
            reportText.Add("DG Module Serial Number:  " + dgBoard.ModuleSerialNumber);
            reportText.Add("    - DG Local Controller:");
            FormatBoardInfo(dgBoard);
            reportText.Add("    - DG Fluidics Controller:");
            FormatBoardInfo(dgFluidicsBoard);
            
        }
        /// <summary>
        /// formats the TC report layout
        /// </summary>
        private async Task FormatTcReport(List<string> reportText)
        {
            Ident tcLocalCntrlBoard = await Utils.GetIdentForNode(_dna2.Client, NodeIds.TCLocalController);
            Ident tcBoard = await Utils.GetIdentForNode(_dna2.Client, NodeIds.TCEjector);
            // The TC module serial is taken from the ejector, although the local controller is
            // listed first.
            reportText.Add("TC Module Serial Number:  " + tcBoard.ModuleSerialNumber);
            reportText.Add("    - TC Local Controller:");
            FormatBoardInfo(tcLocalCntrlBoard);
            reportText.Add("    - TC Ejector:");
            FormatBoardInfo(tcBoard);
        }
        /// <summary>
        /// formats the DR report layout
        /// </summary>
        private async Task FormatDrReport(List<string> reportText)
        {
            Ident instrumentMaster = await Utils.GetIdentForNode(_dna2.Client, NodeIds.DRMaster);
            Ident detectorTempBoard = await Utils.GetIdentForNode(_dna2.Client, NodeIds.Detector);
            // The variable drBoard holds the InstrumentMaster ident, and instrumentMaster holds
            // the DRMaster ident; each is printed under the label matching its node.
            Ident drBoard = await Utils.GetIdentForNode(_dna2.Client, NodeIds.InstrumentMaster);
            Ident drFluidicsBoard = await Utils.GetIdentForNode(_dna2.Client, NodeIds.DRFluidicsController);
            Ident drLedDrive = await Utils.GetIdentForNode(_dna2.Client, NodeIds.DetectorLedDrive);
            Ident axisX = await Utils.GetIdentForNode(_dna2.Client, NodeIds.AxisX);
            Ident axisY = await Utils.GetIdentForNode(_dna2.Client, NodeIds.AxisY);
            Ident axisZ = await Utils.GetIdentForNode(_dna2.Client, NodeIds.AxisZ);
            Ident pistonPump1 = await Utils.GetIdentForNode(_dna2.Client, NodeIds.PistonPump1);
            Ident pistonPump2 = await Utils.GetIdentForNode(_dna2.Client, NodeIds.PistonPump2);

            // Ten boards at five lines each plus this module line give 51 lines.
            reportText.Add("DR Module Serial Number:  " + drBoard.ModuleSerialNumber);
            reportText.Add("    - DR Master:");
            FormatBoardInfo(instrumentMaster);
            reportText.Add("    - Detector:");
            FormatBoardInfo(detectorTempBoard);
            reportText.Add("    - Instrument Master:");
            FormatBoardInfo(drBoard);
            reportText.Add("    - DR Fluidics Controller:");
            FormatBoardInfo(drFluidicsBoard);
            reportText.Add("    - Detector LED Drive:");
            FormatBoardInfo(drLedDrive);
            reportText.Add("    - Axis X:");
            FormatBoardInfo(axisX);
            reportText.Add("    - Axis Y:");
            FormatBoardInfo(axisY);
            reportText.Add("    - Axis Z:");
            FormatBoardInfo(axisZ);
            reportText.Add("    - Piston Pump 1:");
            FormatBoardInfo(pistonPump1);
            reportText.Add("    - Piston Pump 2:");
            FormatBoardInfo(pistonPump2);
        }

        private void FormatBoardInfo(Ident boardIdent)
        {
            // Appends to the _reportText field rather than to a passed list, so it always writes
            // where the callers' header lines go only when they were handed _reportText. The
            // "Hardware version number" line prints the ident's MaterialNumber.
            _reportText.Add("        - Serial number:  " + boardIdent.SerialNumber);
            _reportText.Add("        - Hardware version number:  " + boardIdent.MaterialNumber);
            _reportText.Add("        - Firmware version:  " + boardIdent.FwVersion);
            _reportText.Add("        - Bootloader version:  " + boardIdent.BootLoaderVersion);
        }
    }
}
