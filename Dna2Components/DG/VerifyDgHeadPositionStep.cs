/*
 * Checks that the DG head is at an expected position. Outside simulation, Execute builds the DG
 * local controller node, reads the head position off-thread and casts the "state" parameter to
 * HeadPosition_e. If that value differs from the expected one, it throws StepFailedException. The
 * value read stays in _actualPosition, which GetOutputActualPosition reports as text for the
 * output the prototype declares.
 */
using System;
using System.Threading.Tasks;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components.DG
{
    public class VerifyDgHeadPositionStep : IStep
    {
        public const string StepDescription = "DG - Verify head position";
        private Dna2 _dna2;
        private readonly HeadPosition_e _expectedPosition;
        /// <summary>
        /// Until Execute has run, this holds the enum's default value, which is what
        /// GetOutputActualPosition returns before then.
        /// </summary>
        private HeadPosition_e _actualPosition;
        private bool _simulation;
        private NodeContainer DGLocalController;

        public VerifyDgHeadPositionStep(Dna2 dna2, HeadPosition_e expectedPosition, bool simulation)
        {
            _dna2 = dna2;
            _expectedPosition = expectedPosition;
            _simulation = simulation;
        }

        public string GetOutputActualPosition()
        {
            return _actualPosition.ToString();
        }
        
        public async Task Execute()
        {
            if (_simulation == true)
            {
                // In simulation the step reports POS_DOWN and skips the comparison, so it passes
                // whatever position is expected.
                _actualPosition = HeadPosition_e.POS_DOWN;
            }
            else
            {
                InitializeNodes();
                await Task.Run(() => VerifyDgHeadPosition());
            }
        }

        private void InitializeNodes()
        {
            this.DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void VerifyDgHeadPosition()
        {
            Response response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.GetDGHeadPosition(), StepDescription,
                "getting the DG head position");

            // The raw uint16 is cast straight to the enum with no range check. A value that
            // matches no member still compares unequal and shows up as a number in the failure
            // message.
            _actualPosition = (HeadPosition_e)response.ParameterByNameAsValue("state").uint16;
            
            if (_actualPosition != _expectedPosition)
            {
                throw new StepFailedException(StepDescription, "Step failed because DG head is in the " + _actualPosition.ToString() + " state rather than the " + _expectedPosition.ToString());
            }
        }
    }
}
