using StepInterfaces;
using System;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.DiagnosticDevices
{
    /// <summary>
    /// This step sends a caller-supplied command string to the Mensor unchanged.
    /// </summary>
    public class Mensor_SendCommandStep : IStep
    {
        // Prototype items
        public const string StepDescription = "Mensor - Send Command";

        private Mensor _mensor;
        private string _command;
        private bool _simulation;
        
        /// <summary>
        /// Constructor for StepWithIOPrototype. Do NOT do anything significant in this constructor
        /// it should only be wiring things up.
        /// </summary>
        /// <param name="mensor"></param>
        /// <param name="command"></param>
        /// <param name="simulation"></param>
        public Mensor_SendCommandStep(Mensor mensor, string command, bool simulation)
        {
            _mensor = mensor;
            _command = command;
            _simulation = simulation;
        }

        /// <summary>
        /// Entry point for the step, this gets called to run the step.
        /// </summary>
        /// <returns>A task, since it's an asyncronous function</returns>
        public async Task Execute()
        {
            // The command is passed through as stored, with no check for null or empty text; a
            // Mensor of a simulated context sends nothing.
            await _mensor.SendCommand(_command);       
        }
    }
}
