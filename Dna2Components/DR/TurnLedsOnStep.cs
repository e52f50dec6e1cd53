/*
 * Turns on a Dna2 device's detector LEDs as one sequence step. Unless simulating, Execute builds a
 * node container for the detector LED drive node, calls LedsOn on it and passes the result to
 * Utils.CheckForApiError. The returned task is already complete, so all work runs synchronously on
 * the caller.
 */
using StepInterfaces;
using System.Threading.Tasks;
using StepInterfaces.Attributes;
using System.Xml.Serialization;
using DotNet.Utils;
using StepInterfaces.Exceptions;
using Dna2DLib;


namespace Dna2Components.DR
{
    public class TurnLedsOnStep : IStep
    {
        public const string StepDescription = "DR - Turn the detector LEDs on";

        private Dna2 _dna2;
        private bool _simulation;

        public TurnLedsOnStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public Task Execute()
        {
            if (_simulation)
                return Task.FromResult<object>(null);
            InitializeNodes();

            Utils.CheckForApiError(DetectorLedDrive.DetectorLedDrive.LedsOn(), 
                StepDescription, "turning on the detector LEDs");

            return Task.FromResult((object)null);
        }

        private void InitializeNodes()
        {
            // The container is rebuilt on each Execute after the simulation check, so in
            // simulation mode this field stays null.
            DetectorLedDrive = new NodeContainer(_dna2, NodeIds.DetectorLedDrive);
        }

        #region Dna

        private NodeContainer DetectorLedDrive;

        #endregion
    }
}
