using System.Threading.Tasks;

namespace DotNet.Utils.SystemExt
{
    /// <summary>
    /// Task helpers.
    /// </summary>
    public static class TaskExt
    {
        /// <summary>
        /// An already completed task whose result is null, for synchronous work returned as a Task.
        /// </summary>
        public static Task TaskResultNull()
        {
            return Task.FromResult<object>(null);
        }
    }
}
