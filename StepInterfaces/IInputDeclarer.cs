namespace StepInterfaces
{
    /// <summary>
    /// Allows for a step to declare input that it will receive
    /// </summary>
    public interface IInputDeclarer
    {
        /// <summary>
        /// Declare a double input value of an arbitrary identifier
        /// </summary>
        /// <param name="identifier">the identifier of the input</param>
        /// <returns>the input source for the double of the identifier</returns>
        IInputSource<double> DeclareDoubleInput(string identifier);

        /// <summary>
        /// Declare a string input value of an arbitrary identifier
        /// </summary>
        /// <param name="identifier">the identifier of the input</param>
        /// <returns>the input source for the string of the identifier</returns>
        IInputSource<string> DeclareStringInput(string identifier);

        /// <summary>
        /// Declare a bool input value of an arbitrary identifier
        /// </summary>
        /// <param name="identifier">the identifier of the input</param>
        /// <returns>the input source for the bool of the identifier</returns>
        IInputSource<bool> DeclareBoolInput(string identifier);

        /// <summary>
        /// Declare an int (may be negative) input value of an arbitrary identifier
        /// </summary>
        /// <param name="identifier">the identifier of the input</param>
        /// <returns>the input source for the int of the identifier</returns>
        IInputSource<int> DeclareIntInput(string identifier);

        /// <summary>
        /// Declare an uint (non-negative) input value of an arbitrary identifier
        /// </summary>
        /// <param name="identifier">the identifier of the input</param>
        /// <returns>the input source for the uint of the identifier</returns>
        IInputSource<uint> DeclareUIntInput(string identifier);
    }
}
