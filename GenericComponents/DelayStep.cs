/*
 * Shows a modal progress dialog for a fixed time and records whether the wait ran to the end.
 * Execute starts a background loop that is not awaited, and meanwhile the calling thread blocks in
 * ShowDialog. The loop feeds the dialog with remaining seconds and elapsed milliseconds, then asks
 * it to close. Afterwards the dialog's cancel flag decides the result or raises
 * StepCanceledException.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using StepInterfaces;

namespace GenericComponents
{
    public class DelayStep : IStep
    {
        public const string StepDescription = "Delay between steps";

        /// <summary>
        /// Milliseconds between dialog updates, so the countdown and progress refresh about ten
        /// times a second.
        /// </summary>
        private const int DEFAULT_POLLING_CYCLE = 100;

        private readonly int _delayTimeMs;

        private readonly string _caption = "";
        private readonly string _message = "";

        private readonly bool _showCountdown;
        private readonly bool _canCancel;

        /// <summary>
        /// True only after a wait that ended without cancel; read later through GetOutputResult.
        /// </summary>
        private bool _result = false;

        public DelayStep(int delayTimeMs, string caption, string message, bool showCountdown, bool canCancel)
        {
            _delayTimeMs = delayTimeMs;
            _caption = caption;
            _message = message;
            _showCountdown = showCountdown;
            _canCancel = canCancel;
        }

        public bool GetOutputResult()
        {
            return _result;
        }

        public Task Execute()
        {
            var dialog = new ProgressDialog(_message, _caption, _delayTimeMs, _canCancel, _showCountdown);
            Task.Run(async () =>
            {
                var s = Stopwatch.StartNew();
                // With a delay of zero or less the body never runs, so the dialog is finished and
                // closed at once.
                while (!dialog.CancelRequested.HasValue && s.ElapsedMilliseconds < _delayTimeMs)
                {
                    // Example: delay 2500 and elapsed 1200 give 1300 / 1000 = 1.3, rounded up to
                    // "2 sec".
                    int seconds = (int)System.Math.Ceiling((_delayTimeMs - (int)s.ElapsedMilliseconds) / (double)1000);
                    dialog.Countdown.Report($"{seconds} sec");
                    dialog.Progress.Report((int)s.ElapsedMilliseconds);
                    await Task.Delay(DEFAULT_POLLING_CYCLE);
                }
                // Finished is skipped when a cancel already set the flag, so a late finish cannot
                // overwrite a user's cancel.
                if (!dialog.CancelRequested.HasValue)
                    dialog.Finished();
                dialog.CloseRequest.Report(true);
            });
            dialog.ShowDialog();

            // Reads CancelRequested.Value, so the flag must hold a value by the time ShowDialog
            // returns.
            _result = (!dialog.CancelRequested).Value;
            if (dialog.CancelRequested.Value)
            {
                throw new StepInterfaces.Exceptions.StepCanceledException("UserInputDoubleStep");
            }
            return Task.FromResult(0);
        }
    }
}
