using System;
using System.Linq;

namespace StepInterfaces
{
    /// <summary>
    /// Allows for responding to an instantiation visit from an instantiated IStep object
    /// </summary>
    public interface IInstantiationVisitor : IInputDeclarer, IOutputDeclarer
    {
        /// <summary>
        /// Get a log input from the visitor for getting the full log path
        /// </summary>
        /// <returns>A string input for getting the full log path including the log file name</returns>
        IInputSource<string> DeclareLogPathInput();

        /// <summary>
        /// Set the log base path so that dependent steps can utilize the full log path. The setter value that is declared
        /// should be changed when the output is fetched so that it is guaranteed to be updated for dependent steps.
        /// </summary>
        /// <param name="func">A function returning the current base path, which should not end with (back)slash</param>
        void DeclareLogBasePathOutput(Func<string> func);
    }
}
