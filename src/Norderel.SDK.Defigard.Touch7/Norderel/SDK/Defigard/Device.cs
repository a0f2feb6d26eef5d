/*
 * Connects to a device over a stream and reads raw bytes on a background poll task. It hands them
 * to a ProtocolHandler, whose MessageReceived event queues decoded messages in ReceivedMessages. A
 * second background task drains the queue through DispatchMessage, which subclasses can override.
 * Messages it declines stay at the head for WaitForMessage to take. IsConnected turns true when
 * the base DispatchMessage sees Hello, and SendMessage and SendMessageAsync refuse to write before
 * then. Connect sets up the stream, handler and both tasks. Disconnect stops the tasks in turn and
 * detaches the handler.
 */
using NLog;
using Norderel.SDK.Defigard.Touch7.Protocol;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.IO;

namespace Norderel.SDK.Defigard
{
    public abstract class Device
    {
        /// <summary>
        /// Largest chunk taken in one Read; anything more waits for the next poll.
        /// </summary>
        private const int RECEIVE_BUFFER_SIZE = 2048;
        /// <summary>
        /// Used both as the stream ReadTimeout and as the pause in every polling and waiting loop
        /// in this class.
        /// </summary>
        private const int STREAM_READ_TIMEOUT = 10; // in milliseconds

        /// <summary>
        /// Backing field for IsConnected; write through the property so ConnectedChanged fires.
        /// </summary>
        private bool isConnected;

        private static readonly NLog.ILogger Logger = LogManager.GetCurrentClassLogger();
        // ProtocolHandler
        private ProtocolHandler protocolHandler;
        private Task dispatcherTask;
        private CancellationTokenSource dispatcherCancellationTokenSource;

        // ProtocolHandler
        internal readonly ConcurrentQueue<DefigardMessage> ReceivedMessages = new ConcurrentQueue<DefigardMessage>();

        // Device Bluetooth Stream Reader
        private readonly byte[] receiveBuffer = new byte[RECEIVE_BUFFER_SIZE];
        private Stream bluetoothStream;
        private Task pollStreamTask;
        private CancellationTokenSource pollStreamCancellationTokenSource;

        public Device()
        {
            IsConnected = false;
        }

        /// <summary>
        /// Calling this while connected, or still waiting for Hello, first tears down the earlier
        /// session. IsConnected stays false until the device sends Hello.
        /// </summary>
        public async Task Connect(Stream btStream)
        {
            // pollStreamTask is cleared only by StopPollStreamThread, so this catches any session
            // that Disconnect has not ended.
            if (IsConnected || pollStreamTask != null)
            {
                await Disconnect();
            }

            this.bluetoothStream = btStream;

            // Order matters: ReadStreamData calls protocolHandler.AddData, so the handler and its
            // subscription must exist before the poll task starts reading.
            InitProtocolHandler();
            StartPollStreamThread();
            StartMessageDispatcher();
        }

        public async Task Disconnect()
        {
            // Reading stops first so no new bytes reach the handler while the dispatcher and
            // handler are shut down.
            await StopPollStreamThread();
            await StopMessageDispatcher();

            // Messages already in ReceivedMessages are not cleared here and remain for the next
            // session.
            DisposeProtocolHandler();

            IsConnected = false;
        }

        public bool IsConnected
        {
            get
            {
                return isConnected;
            }

            set
            {
                // Only real changes raise ConnectedChanged, so repeated Hello messages or repeated
                // Disconnect calls stay silent.
                if (isConnected != value)
                {
                    isConnected = value;
                    // Raised on the thread doing the set; when DispatchMessage sets it on Hello,
                    // that is the dispatcher task while it holds the ReceivedMessages lock.
                    ConnectedChanged?.Invoke(this, new ConnectedChangedEventArgs(isConnected));
                }
            }
        }

        public event EventHandler<ConnectedChangedEventArgs> ConnectedChanged;

        private void InitProtocolHandler()
        {
            protocolHandler = new ProtocolHandler();
            protocolHandler.MessageReceived += HandleProtocolMessageReceived;
        }

        private void DisposeProtocolHandler()
        {
            if (protocolHandler == null)
                return;

            protocolHandler.MessageReceived -= HandleProtocolMessageReceived;
            protocolHandler = null;
        }

        private void HandleProtocolMessageReceived(object sender, ProtocolHandler.MessageReceivedEventArgs e)
        {
            // The same lock guards the peek-then-dequeue steps in DispatchMessages and
            // WaitForMessage, so the message one of them inspects cannot be taken by the other
            // before it is dequeued.
            lock (ReceivedMessages)
            {
                Logger.Debug($"Queueing received message {e.Message.MessageId}");
                ReceivedMessages.Enqueue(e.Message);
            }
        }

        private void StartMessageDispatcher()
        {
            dispatcherCancellationTokenSource = new CancellationTokenSource();
            // The token keeps a not-yet-started task from running and is also checked by the loop
            // on each cycle.
            dispatcherTask = Task.Run(() => this.DispatchMessages(dispatcherCancellationTokenSource.Token), dispatcherCancellationTokenSource.Token);
        }

        private async Task StopMessageDispatcher()
        {
            if (dispatcherCancellationTokenSource != null)
            {
                dispatcherCancellationTokenSource?.Cancel();
            }

            // Waits in 10 ms steps for the loop to notice cancellation; a DispatchMessage call
            // already in progress finishes first.
            while (dispatcherTask != null && !dispatcherTask.IsCompleted)
            {
                await Task.Delay(STREAM_READ_TIMEOUT).ConfigureAwait(false);
            }

            // Source and task are disposed and cleared only after completion, so a later Connect
            // starts fresh.
            dispatcherCancellationTokenSource?.Dispose();
            dispatcherCancellationTokenSource = null;

            dispatcherTask?.Dispose();
            dispatcherTask = null;
        }

        private async Task DispatchMessages(CancellationToken token)
        {
            while (true)
            {
                try
                {
                    // ThrowIfCancellationRequested turns the request into the
                    // OperationCanceledException caught below, which ends the loop.
                    if (token.IsCancellationRequested)
                    {
                        token.ThrowIfCancellationRequested();
                    }

                    lock (ReceivedMessages)
                    {
                        // Try to process message
                        if (ReceivedMessages.TryPeek(out DefigardMessage message))
                        {
                            try
                            {
                                // Only the head is examined; a message this declines stays there
                                // and is offered again every cycle until WaitForMessage or an
                                // override takes it.
                                var isMessageProcessed = DispatchMessage(message);

                                if (isMessageProcessed)
                                {
                                    // Remove message
                                    ReceivedMessages.TryDequeue(out message);
                                    Logger.Info($"Received Message from ProtocolHandler. {message.MessageId}");
                                }
                            }
                            catch (Exception e)
                            {
                                // A throwing DispatchMessage leaves its message queued, so the
                                // same message is dispatched again on the next cycle.
                                Logger.Error("Exception while dispatching message: " + e.Message);
                            }
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    Logger.Info($"PollStreamThreadWorker is cancelled (OperationCanceledException)");
                    break;
                }

                // The pause follows every cycle, handled or not, so at most about one message is
                // dispatched per 10 ms.
                await Task.Delay(STREAM_READ_TIMEOUT).ConfigureAwait(false);
            }
        }

        internal virtual bool DispatchMessage(DefigardMessage message)
        {
            // An override that doesn't fall back to this base method must handle Hello itself, or
            // this class never sets IsConnected to true.
            if (message.MessageId == MessageId.Hello)
            {
                IsConnected = true;
                return true;
            }

            // Returning false keeps the message queued, which lets WaitForMessage receive replies
            // the dispatcher ignores.
            return false;
        }

        internal bool SendMessage(DefigardMessage message)
        {
            // Before Hello nothing is written and the caller gets false, even though the stream is
            // already open.
            if (!IsConnected)
            {
                Logger.Warn("Cannot send DefigardMessage when not connected.");
                return false;
            }

            try
            {
                // Serialization and write failures alike are logged and reported as false rather
                // than thrown.
                var serializedMessage = protocolHandler.Serialize(message);
                // Logs the frame as continuous hex, e.g. bytes 0x01 0xAB appear as 01AB.
                Logger.Debug("Sending message to device: {0}", BitConverter.ToString(serializedMessage).Replace("-", ""));

                bluetoothStream.Write(serializedMessage, 0, serializedMessage.Length);
            }
            catch (Exception e)
            {
                Logger.Error("Could not write data to device: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same as SendMessage but awaits the stream write; the connection check and error handling
        /// match.
        /// </summary>
        internal async Task<bool> SendMessageAsync(DefigardMessage message)
        {
            if (!IsConnected)
            {
                Logger.Warn("Cannot send DefigardMessage when not connected.");
                return false;
            }

            try
            {
                var serializedMessage = protocolHandler.Serialize(message);
                Logger.Debug("Sending message to device: {0}", BitConverter.ToString(serializedMessage).Replace("-", ""));

                await bluetoothStream.WriteAsync(serializedMessage, 0, serializedMessage.Length);
            }
            catch (Exception e)
            {
                Logger.Error("Could not write data to device: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the head message only once it has the requested id, polling every 10 ms until
        /// then; it never looks past the head, so another message there must first be consumed by
        /// the dispatcher.
        /// </summary>
        internal async Task<DefigardMessage> WaitForMessage(MessageId id)
        {
            while (true)
            {
                try
                {
                    lock (ReceivedMessages)
                    {
                        // Check ReceivedMessages for requested message
                        if (ReceivedMessages.TryPeek(out DefigardMessage message))
                        {
                            if (message.MessageId == id)
                            {
                                //Dequeue Message
                                ReceivedMessages.TryDequeue(out message);

                                return message;
                            }
                        }
                    }

                    await Task.Delay(STREAM_READ_TIMEOUT).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception in WaitForMessage " + ex.Message);
                    // Failures are logged and rethrown to the awaiting caller, ending the wait.
                    throw;
                }
            }
        }

        protected void StartPollStreamThread()
        {
            pollStreamCancellationTokenSource = new CancellationTokenSource();
            // Runs the blocking read loop on a thread-pool thread so the synchronous Read calls
            // don't block the caller.
            pollStreamTask = Task.Run(() => this.PollStreamThreadWorker(pollStreamCancellationTokenSource.Token), pollStreamCancellationTokenSource.Token);
        }

        protected async Task StopPollStreamThread()
        {
            if (pollStreamCancellationTokenSource != null)
            {
                pollStreamCancellationTokenSource?.Cancel();
            }

            // Completes only after the worker next checks the token, which can take one blocking
            // Read plus a 10 ms sleep.
            while (pollStreamTask != null && !pollStreamTask.IsCompleted)
            {
                await Task.Delay(STREAM_READ_TIMEOUT).ConfigureAwait(false);
            }

            pollStreamCancellationTokenSource?.Dispose();
            pollStreamCancellationTokenSource = null;

            pollStreamTask?.Dispose();
            pollStreamTask = null;
        }

        private void PollStreamThreadWorker(CancellationToken token)
        {
            // A 10 ms ReadTimeout keeps each blocking Read short so cancellation is noticed soon;
            // streams without timeouts may block in Read until data arrives.
            if (bluetoothStream.CanTimeout)
            {
                bluetoothStream.ReadTimeout = STREAM_READ_TIMEOUT;
            }

            while (true)
            {
                try
                {
                    if (token.IsCancellationRequested)
                    {
                        token.ThrowIfCancellationRequested();
                    }

                    // A read with data loops straight on to the next read; an empty read pauses
                    // first.
                    if (!ReadStreamData())
                    {
                        Thread.Sleep(STREAM_READ_TIMEOUT);
                    }
                } catch (ThreadAbortException)
                {
                    Logger.Info($"PollStreamThreadWorker is aborted (ThreadAbortException)");
                    break;
                }
                catch (OperationCanceledException)
                {
                    Logger.Info($"PollStreamThreadWorker is cancelled (OperationCanceledException)");
                    break;
                }
                catch (Exception e)
                {
                    // Other errors, such as read timeouts, are logged and the loop keeps going
                    // after the same pause as an empty poll; only cancellation or abort ends it.
                    Logger.Error("Exception in Device PollStreamThreadWorker " + e.Message);
                    Thread.Sleep(STREAM_READ_TIMEOUT);
                }
            }
        }

        protected bool ReadStreamData()
        {
            int numBytesRead;

            // The lock serializes every Read made through this method, including calls from
            // subclasses alongside the poll task.
            lock (bluetoothStream)
            {
                // Processing Input Stream
                // Reading of messages seems to be implemented as blocking. If no message is available
                // an Exception is thrown after ReadTimeout was reached
                numBytesRead = this.bluetoothStream.Read(this.receiveBuffer, 0, this.receiveBuffer.Length);
            }

            if (numBytesRead > 0)
            {
                // Copies only the bytes read, e.g. 5 of the 2048, so the handler gets an array
                // that the next Read into receiveBuffer won't overwrite.
                var tmpBuffer = receiveBuffer.Take(numBytesRead).ToArray();
                Logger.Debug("{1} Bytes received from device: {0}", BitConverter.ToString(tmpBuffer).Replace("-", ""), tmpBuffer.Length);

                protocolHandler.AddData(tmpBuffer);
            }

            // true tells PollStreamThreadWorker to read again at once.
            return numBytesRead > 0;
        }

        /// <summary>
        /// Carries the new IsConnected value with each ConnectedChanged event.
        /// </summary>
        public class ConnectedChangedEventArgs : EventArgs
        {
            public ConnectedChangedEventArgs(bool isConnected)
            {
                IsConnected = isConnected;
            }

            public bool IsConnected { get; private set; }
        }
    }
}
