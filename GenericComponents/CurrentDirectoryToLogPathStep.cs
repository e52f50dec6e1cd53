/*
 * Copies Dna2DLib.Utils.MTS_REPORT_BASE_DIR into a string output when the step runs; before
 * Execute the output is the empty string.
 */
using System.Threading.Tasks;
using StepInterfaces;

namespace GenericComponents
{
    public class CurrentDirectoryToLogPathStep : IStep
    {
        public const string StepDescription = "Set log path to current directory of the application";

        #region Outputs from the Step

        private string _logPath = "";
        public string GetOutputLogPath()
        {
            return _logPath;
        }

        #endregion

        #region Formal execution

        public Task Execute()
        {      
            // The value is read when the step runs rather than when it is built, so the output
            // reflects its value at execution time.
            _logPath = Dna2DLib.Utils.MTS_REPORT_BASE_DIR;
            return Task.FromResult(0);
        }
        #endregion
    }
}
