/*
 * Compares the CAN ID reported by a target node with an expected value supplied as an input.
 * Execute fails if the client knows no such node or no ident comes back; otherwise it converts the
 * ID to int and compares it.
 */
using System;
using System.Threading.Tasks;
using GenericComponents;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.Instrument
{
    public class OtpVerifyCanIdStep : IStep
    {
        public const string StepDescription = "Instrument - OTP Verify CAN Id";
        private Dna2 _dna2;
        private readonly bool _simulation;
        private readonly NodeIds _target;
        private readonly IInputSource<double> _expectedCanId;

        /*******************************************/
        public OtpVerifyCanIdStep(Dna2 dna2, NodeIds target, IInputSource<double> canId, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _target = target;
            _expectedCanId = canId;
        }

        public async Task Execute()
        {
            // Gives a missing node its own failure message before any ident is requested.
            if(_dna2.Client.GetNode(_target) == null)
            {
                throw new StepFailedException(StepDescription, "Node not found: " + _target);
            }

            // get Board Ident
            Ident id = await Utils.GetIdentForNode(_dna2.Client, _target);
            if (id == null)
                throw new StepFailedException(StepDescription, "Error received from target node.");

            // The whole ID is compared, so an ID of zero or of several bytes fails with the
            // mismatch message.
            int canid = (int)id.CanID;
            // The int is widened to double for the comparison, so an expected 5.0 matches an ID of
            // 5, while a fractional value such as 5.5 never matches.
            if (canid != _expectedCanId.Get())
                throw new StepFailedException(StepDescription, "CAN Id " + canid + " does not match the expected CAN ID of " + _expectedCanId.Get());
        }
    }
}
