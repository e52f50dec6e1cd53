using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace PriviNor.Shared
{
    /// <summary>
    /// WCF error handler that hands every error of a service's dispatchers to LogError. It adds
    /// no fault of its own and leaves WCF's handling of the session as it is.
    /// </summary>
    public abstract class WCFUnhandledExceptionsHandler : IErrorHandler
    {
        public abstract void LogError(Exception ex);

        public bool HandleError(Exception error)
        {
            LogError(error);
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
        }
    }
}
