namespace StepInterfaces
{
    /// <summary>
    /// Allows for fetching an input value of a generic type T
    /// </summary>
    public interface IInputSource<T>
    {
        /// <summary>
        /// Get the defined input value
        /// </summary>
        T Get();
    }
}
