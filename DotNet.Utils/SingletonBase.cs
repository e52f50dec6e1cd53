using System;

namespace DotNet.Utils
{
    /// <summary>
    /// One shared instance of T per process, created on first use. T may keep its constructor
    /// private, so the instance is created by reflection.
    /// </summary>
    public class SingletonBase<T> where T : class
    {
        private static readonly Lazy<T> LazyInstance =
            new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        public static T Instance => LazyInstance.Value;
    }
}
