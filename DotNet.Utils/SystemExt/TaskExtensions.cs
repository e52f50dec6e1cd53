using System.Threading.Tasks;

namespace DotNet.Utils.SystemExt
{
    public static class TaskExtensions
    {
        /// <summary>Lets a task run on without waiting for it; a fault is observed so it is not rethrown later.</summary>
        public static void Forget(this Task task)
        {
            task.ContinueWith(t => { var unused = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
