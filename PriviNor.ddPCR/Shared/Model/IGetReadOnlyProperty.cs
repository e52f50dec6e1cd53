namespace PriviNor.ddPCR.Shared.Model
{
    /// <summary>
    /// Reads a named setting; returns false when it cannot be read.
    /// </summary>
    public interface IGetReadOnlyProperty
    {
        bool GetPropertyValue<T>(string propName, ref T t);
    }
}
