/*
 * Starts heater and pressure regulation as a step, unless it runs in simulation. Execute creates a
 * container for the DG local controller node, then calls ExpectPlate on that node's DG master
 * service on a thread-pool thread and passes the result to CheckForApiError.
 */
using System;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.DG
{
    /// <summary>
    /// This Step Starts Heater and Pressure Regulation
    /// </summary>
    public class StartHeaterAndPressureRegStep : IStep
    {
        #region constants

        public const string StepDescription = "DG - Start heater and pressure regulation";

        #endregion

        #region fields

        private Dna2 _dna2;
        private bool _simulation;
        
        private NodeContainer DGLocalController;

        #endregion

        #region constructors

        public StartHeaterAndPressureRegStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        #endregion

        #region methods

        /// <summary>
        /// In simulation the step finishes at once, with no node access and no API call.
        /// </summary>
        public async Task Execute()
        {
            if (_simulation == false)
            {
                InitializeNodes();
                await Task.Run(() => StartHeaderAndPressureReg());
            }
        }

        /// <summary>
        /// This must run before StartHeaderAndPressureReg, because DGLocalController stays null
        /// until it is assigned here.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        private void StartHeaderAndPressureReg()
        {
            //Call ExpectPlate on Master Service to start pressure and heater regulation
            Dna2DLib.Utils.CheckForApiError(DGLocalController.DGMaster.ExpectPlate(),
                StepDescription, "calling ExpectPlate");
        }

        #endregion
    }
}
