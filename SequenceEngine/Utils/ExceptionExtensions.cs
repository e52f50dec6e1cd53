using System;

namespace SequenceEngine.Utils
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// If exception type is AggregateException then return inner exception of this exception.
        /// Aggregate exceptions with more than one inner exception can be splitted if necessarily (see http://msdn.microsoft.com/en-us/library/dd997415.aspx).
        /// </summary>
        public static Exception GetInnerNonAggregate(this AggregateException ex)
        {
            Exception inner = ex.InnerException;
            // Follows only the first inner exception at each level, so siblings in a multi-inner
            // AggregateException are dropped. The result is null if an aggregate has no inner
            // exception.
            while (inner is AggregateException)
            {
                inner = inner.InnerException; 
            }

            return inner;
        }

        /// <summary>
        /// If exception type is AggregateException then return inner exception of this exception.
        /// Aggregate exceptions with more than one inner exception can be splitted if necessarily (see http://msdn.microsoft.com/en-us/library/dd997415.aspx).
        /// </summary>
        public static Exception GetInnerNonAggregate(this Exception ex)
        {
            // A non-aggregate exception is returned unchanged.
            return (ex is AggregateException) ? GetInnerNonAggregate((AggregateException) ex) : ex;
        }
    }
}
