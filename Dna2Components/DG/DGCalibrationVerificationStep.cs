/*
 * Checks that the DG head and heat staker, moved to the positions stored in DGMaster, line up with
 * the alignment pins, and asks the operator after each. Execute sets coarse pressure limits and
 * awaits pressure regulation. Then, for each part, it reads the stored millimetre value, moves the
 * axis there, lowers that part and shows a Yes/No dialog. A No answer sends SetDGHead(0) or
 * HeatStakerUp and throws StepFailedException. After two Yes answers the heat staker is raised and
 * coarse regulation is stopped.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    public class DGCalibrationVerificationStep : IStep
    {
        public const string StepDescription = "DG - Stage calibration verification";

        private Dna2 _dna2;
        private bool _simulation;

        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;

        public DGCalibrationVerificationStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        async public Task Execute()
        {
            if (_simulation)
            {
                return;
            }

            // Create the nodes
            InitializeNodes();

            Response r;
            string txt;
            DialogResult result;

            // Set coarse pressure control limits
            DGFluidicsController.DGFluidicsController.CoarsePressureMin(10);
            DGFluidicsController.DGFluidicsController.CoarsePressureMax(15);
            // Run vacuum 
            CancellationTokenSource cancellationSource = new CancellationTokenSource(60000);
            await DG_Utils.RegulatePressure(cancellationSource.Token, DGFluidicsController.DGFluidicsController, _dna2);

            // Move head to its calibrated position
            r = (DGLocalController.DGMaster.DGHeadPositionMilliMeters());
            float dgHeadPositionMm = r.ParameterByNameAsDecimal("DGHeadPositionMilliMeters");

            // Each move gets a new source with its own 20 s countdown, starting when it is
            // created, rather than reusing the regulation token.
            cancellationSource = new CancellationTokenSource(20000);
            
             DG_Utils.MoveAbsolute(DGLocalController.Axis, dgHeadPositionMm, cancellationSource.Token, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, DGLocalController.DGMaster, _dna2, false);
           DG_Utils.DGHeadMoveAndCheck(HeadPosition_e.POS_DOWN, 5000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);

            // Prompt to verify the head alignment
            txt = "1. Is the Head aligned correctly?";
            result = MessageBox.Show(txt, "Verify Alignment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // A No answer sends SetDGHead(0) before the throw, and the heat staker check below is
            // not run.
            if (result != DialogResult.Yes)
            {
                DGFluidicsController.DGFluidicsController.SetDGHead(0);
                throw new StepFailedException("Cancelled", "Head not aligned correctly.");
            }

            // Move heat staker to its calibrated position
            r = (DGLocalController.DGMaster.HeatStakerPositionMilliMeters());
            float heatstakerMm = (r.ParameterByNameAsDecimal("HeatStakerPositionMilliMeters"));
            cancellationSource = new CancellationTokenSource(20000);

             DG_Utils.MoveAbsolute(DGLocalController.Axis, heatstakerMm, cancellationSource.Token, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, DGLocalController.DGMaster, _dna2, false);
            DG_Utils.HeatstakerMoveAndCheck(HeadPosition_e.POS_DOWN, 5000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);

            // Prompt to verify the heat staker alignment
            txt = "1. Is the Heatstaker aligned correctly?";
            result = MessageBox.Show(txt, "Verify Alignment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                DGFluidicsController.DGFluidicsController.HeatStakerUp();
                throw new StepFailedException("Cancelled", "Heatstaker not aligned correctly.");
            }

            // Reached only after both confirmations; the heat staker is sent back up before
            // regulation is stopped.
            DG_Utils.HeatstakerMoveAndCheck(HeadPosition_e.POS_UP, 5000, DGLocalController.DGLocalController, DGFluidicsController.DGFluidicsController, false);

            DGFluidicsController.DGFluidicsController.StopCoarseRegulation();

        }

        /// <summary>
        /// Four services across two containers are checked in a fixed order, and the first missing
        /// one names the failure; none of the checks sends a command.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
            if (DGLocalController.DGLocalController == null)
                throw new StepFailedException(StepDescription, "DGLocalController service not available");
            if (DGLocalController.DGMaster == null)
                throw new StepFailedException(StepDescription, "DGMaster service not available");
            if (DGLocalController.Axis == null)
                throw new StepFailedException(StepDescription, "Axis service not available");
            if (DGFluidicsController.DGFluidicsController == null)
                throw new StepFailedException(StepDescription, "DGFluidicsController service not available");
        }

    }
}
