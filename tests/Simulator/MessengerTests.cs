/*
 * Checks that a messenger hands a sent command to a thread enumerating ReceiveMessage, and that
 * Dispose ends that enumeration.
 */
using System.Collections.Generic;
using System.Threading;
using Xunit;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Model.Messaging;

namespace Tests.Simulator
{
    public class MessengerTests
    {
        private class Command : ICommand
        {
            public IErrorResult Execute(IInstrumentCommandHandlers sim) => null;
        }

        [Fact]
        public void CommandThreadGetsEachCommandAndEndsWhenTheMessengerIsDisposed()
        {
            var messenger = new Messenger(new ListLogger());
            var received = new List<Message>();
            // This is a background thread, so a receive loop that never ends cannot keep the test
            // process alive.
            var thread = new Thread(() =>
            {
                foreach (var message in messenger.ReceiveMessage())
                    lock (received) received.Add(message);
            }) { IsBackground = true };
            thread.Start();
            var command = new Command();
            messenger.SendMessage(command);
            Assert.True(RecordingCallback.WaitUntil(2000, () => { lock (received) return received.Count == 1; }));

            messenger.Dispose();

            // Join returns true only if the ReceiveMessage enumeration finished after Dispose. The
            // single message must carry the same command instance and no error.
            Assert.True(thread.Join(2000), "the command thread goes on after Dispose");
            var only = Assert.Single(received);
            Assert.False(only.HasError);
            Assert.Same(command, only.Command);
        }
    }
}
