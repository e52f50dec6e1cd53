/*
 * Bridges native callbacks to awaitable .NET code: OnError, OnEvent and OnCommand post each
 * incoming item to a matching DataProvider. Each WaitFor method opens its own pipe on that
 * provider, reads until an item matches or the token is cancelled, and deletes the pipe on every
 * exit. Command replies are also queued in AsyncCommandResponses whenever a queue has been
 * assigned.
 */
using StepInterfaces;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;


namespace Dna2DLib
{
    public class ApiCallback : global::ApiCallback
    {
        /// <summary>
        /// The constructor fills all three providers. The On... overrides post into them, and the
        /// WaitFor methods create and delete pipes on these same instances.
        /// </summary>
        public DataProvider<Event> EventProvider { get; set; }
        public DataProvider<Error> ErrorProvider { get; set; }
        public DataProvider<TransactionCommand> CommandProvider { get; set; }

        /// <summary>While set, the command transactions (replies to commands sent with an async id) are queued here too.</summary>
        public ConcurrentQueue<TransactionCommand> AsyncCommandResponses { get; set; }

        public ApiCallback()
        {
            EventProvider = new DataProvider<Event>();
            ErrorProvider = new DataProvider<Error>();
            CommandProvider = new DataProvider<TransactionCommand>();
        }

        public override void OnError(Error error)
        {
            this.ErrorProvider.Post(error);
        }

        public override void OnEvent(Event @event)
        {
            this.EventProvider.Post(@event);
        }

        public override void OnCommand(TransactionCommand transactionCommand)
        {
            this.CommandProvider.Post(transactionCommand);
            // With no queue assigned, the reply reaches only CommandProvider; once a queue is set,
            // replies are appended in arrival order.
            this.AsyncCommandResponses?.Enqueue(transactionCommand);
        }


        /// <summary>
        /// Returns true on the first event for which IsEqual holds and false on cancellation;
        /// events that do not match are dropped from this pipe.
        /// </summary>
        public async Task<bool> WaitForEvent(Event eventToSubscribe, System.Threading.CancellationToken cancellationToken)
        {
            BufferBlock<Event> eventPipe = this.EventProvider.CreatePipe();

            try
            {
                // wait until event arrives  
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Passing the token makes a pending receive throw when cancelled, so the catch
                    // blocks end the wait. TaskCanceledException derives from
                    // OperationCanceledException and must be caught first.
                    Event receivedEvent = await eventPipe.ReceiveAsync(cancellationToken);
                    if (receivedEvent.IsEqual(eventToSubscribe))
                        return true; // found the event
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            { return false; }  // timeout
            catch (OperationCanceledException)
            { return false; }  // cancellation 
            finally
            {
                // Runs on a match as well as on cancellation, so the pipe is released on every
                // exit.
                this.EventProvider.DeletePipe(eventPipe);
            }

            // Reached only when the token was already cancelled before the first receive; a cancel
            // during the wait returns false from the catch blocks instead.
            return false;
        }

        /// <summary>
        /// Follows the same pattern as WaitForEvent, matching with Error.IsEqual on a pipe from the
        /// error provider.
        /// </summary>
        public async Task<bool> WaitForError(Error errorToSubscribe, System.Threading.CancellationToken cancellationToken)
        {
            BufferBlock<Error> errorPipe = this.ErrorProvider.CreatePipe();

            try
            {
                // wait until error arrives  
                while (!cancellationToken.IsCancellationRequested)
                {
                    Error receivedError = await errorPipe.ReceiveAsync(cancellationToken);
                    if (receivedError.IsEqual(errorToSubscribe))
                        return true; // found the Error
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            { return false; }  // timeout
            catch (OperationCanceledException)
            { return false; }  // cancellation 
            finally
            {
                this.ErrorProvider.DeletePipe(errorPipe);
            }

            return false;
        }

        /// <summary>
        /// Clears the inherited swigCMemOwn flag so this wrapper no longer frees the native object
        /// when it is disposed or finalized.
        /// </summary>
        public void disownMemory()
        {
            swigCMemOwn = false;
        }
        
        /// <summary>
        /// Matches replies by AsyncId rather than by content and returns the reply's ResponseT;
        /// cancellation yields null instead of false.
        /// </summary>
        public async Task<Response> WaitForCommand(ulong asyncId, System.Threading.CancellationToken cancellationToken)
        {
            BufferBlock<TransactionCommand> commandPipe = this.CommandProvider.CreatePipe();

            try
            {
                // wait until transaction response arrives  
                while (!cancellationToken.IsCancellationRequested)
                {
                    TransactionCommand receivedCommand = await commandPipe.ReceiveAsync(cancellationToken);
                    // Each received command is cast to Transaction to read its AsyncId; replies
                    // with any other id are skipped.
                    var tCommand = (Transaction)receivedCommand;
                    if (asyncId == tCommand.AsyncId)
                        return tCommand.ResponseT; // found the response
                }
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            { }  // timeout
            catch (OperationCanceledException)
            { }  // cancellation 
            finally
            {
                this.CommandProvider.DeletePipe(commandPipe);
            }

            return null;
        }
    }
}
