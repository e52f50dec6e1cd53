namespace SequenceEngine
{
    public interface IWindowsService
    {
        #region message box functionality

        void ShowMessage(string message, string caption);
        /// <summary>
        /// Offers only two outcomes. Use the allowCancel overload when the user must be able to
        /// back out, which returns null.
        /// </summary>
        bool RequestConfirmation(string message, string caption);

        /// <summary>
        /// returns true if confirmation is required, false if cancel
        /// returns null if the user cancels the operation
        /// </summary>
        bool? RequestConfirmation(string message, string caption, bool allowCancel);

        /// <summary>
        /// Shows a modal dialog that has abort, retry, and ignore options. Translates the result of the button click to a bool value.
        /// </summary>
        /// <param name="errorMessage">message to as the question portion if the prompt</param>
        /// <param name="caption">title of the message box</param>
        /// <returns>true if the options should be continued, otherwise false</returns>
        bool RequestContinueConfirmationAfterError(string errorMessage, string caption);

        #endregion
    }
}
