/*
 * Shows a configured message box and turns the button the user picks into success, cancel or
 * failure. Cancel and Abort become StepCanceledException, and OK or Yes counts as a positive
 * answer. For other box types the answer is checked against the expected one. GetOutputs, called
 * at instantiation, declares a bool output with the last answer for every box type except plain
 * OK.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class DisplayMessageStep : IStep
    {
        public const string StepDescription = "Display Message/Question";

        /// <summary>
        /// Execute casts these numbers directly to System.Windows.Forms.MessageBoxIcon, so each
        /// must equal the number of the same-named member there.
        /// </summary>
        public enum MessageBoxIcon
        {
            None = 0,
            Error = 0x00000010,
            Question = 0x00000020,
            Warning = 0x00000030,
            Information = 0x00000040,
        }

        private readonly string _messageText = "";
        private readonly string _messageBoxCaption = "";
        private readonly MessageBoxIcon _messageBoxIcon;
        private readonly MessageBoxButtons _messageBoxType;
	    /// <summary>
	    /// True means OK or Yes is the expected answer; false means a negative answer is expected.
	    /// </summary>
	    private bool _isPassingResponsePositive;

        /// <summary>
        /// Holds the last answer; the declared output reads it, so it is false until Execute has
        /// run.
        /// </summary>
        private bool _lastMessageResult = false;

        public DisplayMessageStep(string messageText, string messageBoxCaption, MessageBoxIcon messageBoxIcon,
            MessageBoxButtons messageBoxType, bool isPassingResponsePositive)
        {
            _messageText = messageText;
            _messageBoxCaption = messageBoxCaption;
            _messageBoxIcon = messageBoxIcon;
            _messageBoxType = messageBoxType;
            _isPassingResponsePositive = isPassingResponsePositive;
        }

        public void GetOutputs(IInstantiationVisitor visitor)
        {
			if(_messageBoxType != MessageBoxButtons.OK) 
				visitor.DeclareBoolOutput(()=>_lastMessageResult, "User Response");
        }

        public Task Execute()
        {
            var result = MessageBox.Show(_messageText, _messageBoxCaption, _messageBoxType, (System.Windows.Forms.MessageBoxIcon)_messageBoxIcon);
            // Cancel covers the Cancel button of OKCancel and YesNoCancel boxes; closing such a
            // box without a choice also returns Cancel.
            bool isAbort = result == DialogResult.Cancel || result == DialogResult.Abort;
            // No, Retry and Ignore all count as not positive.
            bool isOk = result == DialogResult.OK || result == DialogResult.Yes;
            _lastMessageResult = isOk;
            bool unsupported = _messageBoxType == MessageBoxButtons.AbortRetryIgnore ||
			                   _messageBoxType == MessageBoxButtons.RetryCancel;

            if (unsupported)
                throw new Exception("Options not supported: AbortRetryIgnore, RetryCancel");
            if (isAbort)
            	throw new StepCanceledException("Step execution canceled");

        	// Reaching here with OK or OKCancel means OK was pressed, so no expected-answer check
        	// applies.
        	if (_messageBoxType == MessageBoxButtons.OK || _messageBoxType == MessageBoxButtons.OKCancel)
				return Task.FromResult(0);

			// Example: a YesNo box expecting a positive answer where the user clicks No fails with
			// "unexpected negative response".
			if (_isPassingResponsePositive && !isOk)
            	throw new StepFailedException("User response", "User gave unexpected negative response");
			if (!_isPassingResponsePositive && isOk)
				throw new StepFailedException("User response", "User gave unexpected positive response");

			return Task.FromResult(0);
        }
    }
}
