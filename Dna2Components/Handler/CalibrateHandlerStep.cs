/*
 * Runs handler position calibration as an interactive step by opening a calibration dialog preset
 * with the step description, the chosen location and the nominal X, Y and Z values. Outside
 * simulation it first resolves the handler X axis node and hands it to the dialog; in simulation
 * the dialog is shown without that node.
 */
using System.Threading.Tasks;
using StepInterfaces.Exceptions;

namespace Dna2Components.Handler
{
    public class CalibrateHandlerStep : StepInterfaces.IStep
    {
        public const string StepDescription = "Handler - Calibrate Position";
        private Dna2 _dna2;

        private bool _simulation;

        private CalibratedPositions_e _location;
        private float _nominalXLoc;
        private float _nominalYLoc;
        private float _nominalZLoc;

        private NodeContainer HandlerXAxis;

        public CalibrateHandlerStep(Dna2 dna2, bool simulation, CalibratedPositions_e location, float nominalX, float nominalY, float nominalZ)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _location = location;
            _nominalXLoc = nominalX;
            _nominalYLoc = nominalY;
            _nominalZLoc = nominalZ;
        }

        #region IStep Members

        public async Task Execute()
        {
            var calibrateDialog = new Dna2Components.Handler.HandlerCalibrationDialog(StepDescription, _location, _nominalXLoc, _nominalYLoc, _nominalZLoc);
            // InitializeNodes must run before Initialize, because HandlerXAxis stays null until
            // then; it throws StepFailedException when the handler master service is absent.
            if (!_simulation)
            {
                InitializeNodes();

                calibrateDialog.Initialize(HandlerXAxis);
            }

            calibrateDialog.ShowDialog();


        }

        private void InitializeNodes()
        {
            if (!_simulation)
            {
                HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);

                if (HandlerXAxis.HandlerMasterSvc == null)
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "HandlerMasterSvc service is unavailable");

                }
            }
        }

        #endregion
    }
}
