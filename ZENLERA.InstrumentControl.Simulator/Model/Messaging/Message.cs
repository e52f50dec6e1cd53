/*
 * Carries one item from Messenger.ReceiveMessage: either a command with HasError false and Error
 * null, or an error with HasError true and Command null. A default Message has HasError false and
 * both null.
 */
using System.Collections.Concurrent;
using System.Security.Policy;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using Logger = ZENLERA.InstrumentControl.Simulator.Data.Interfaces.ILogger;


namespace ZENLERA.InstrumentControl.Simulator.Model.Messaging
{
    public struct Message
    {
        public bool HasError { get; }

        public IErrorResult Error { get; }

        public ICommand Command { get; }

        public Message(ICommand cmd)
        {
            HasError = false;
            Error = null;
            Command = cmd;
        }

        public Message(IErrorResult error)
        {
            HasError = true;
            Error = error;
            Command = null;
        }
    }
}
