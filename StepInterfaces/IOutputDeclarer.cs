using System;

namespace StepInterfaces
{
    /// <summary>
    /// Allows for a step to declare output that it will output
    /// </summary>
    public interface IOutputDeclarer
    {
        /// <summary>
        /// Declare a double output value of an arbitrary identifier. The setter value that is declared
        /// should be changed when the output is fetched.
        /// </summary>
        /// <param name="func">A function returning the output value</param>
        /// <param name="identifier">The identifier of the output</param>
        /// <param name="logged">True if this output should be logged by the log writer, false otherwise</param>
        void DeclareDoubleOutput(Func<double> func, string identifier, bool logged = true);


        /// <summary>
        /// Declare a string output value of an arbitrary identifier. The setter value that is declared
        /// should be changed when the output is fetched.
        /// </summary>
        /// <param name="func">A function returning the output value</param>
        /// <param name="identifier">The identifier of the output</param>
        /// <param name="logged">True if this output should be logged by the log writer, false otherwise</param>
        void DeclareStringOutput(Func<string> func, string identifier, bool logged = true);


        /// <summary>
        /// Declare a bool output value of an arbitrary identifier. The setter value that is declared
        /// should be changed when the output is fetched.
        /// </summary>
        /// <param name="func">A function returning the output value</param>
        /// <param name="identifier">The identifier of the output</param>
        /// <param name="logged">True if this output should be logged by the log writer, false otherwise</param>
        void DeclareBoolOutput(Func<bool> func, string identifier, bool logged = true);


        /// <summary>
        /// Declare an int (may be negative) output value of an arbitrary identifier. The setter value that is declared
        /// should be changed when the output is fetched.
        /// </summary>
        /// <param name="func">A function returning the output value</param>
        /// <param name="identifier">The identifier of the output</param>
        /// <param name="logged">True if this output should be logged by the log writer, false otherwise</param>
        void DeclareIntOutput(Func<int> func, string identifier, bool logged = true);


        /// <summary>
        /// Declare an uint (non-negative) output value of an arbitrary identifier. The setter value that is declared
        /// should be changed when the output is fetched.
        /// </summary>
        /// <param name="func">A function returning the output value</param>
        /// <param name="identifier">The identifier of the output</param>
        /// <param name="logged">True if this output should be logged by the log writer, false otherwise</param>
        void DeclareUIntOutput(Func<uint> func, string identifier, bool logged = true);
    }
}
