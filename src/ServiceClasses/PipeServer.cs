/*
 * Runs a named-pipe server through which another process exchanges commands and data with TIMain.
 * Start launches a background pipe thread that creates a command pipe and a data pipe, each named
 * after the process ID string. As a client connects to each pipe, it starts a reader and a writer
 * thread for that pipe. Outgoing text goes from SendCommand or SendData into static queues that
 * the writer threads drain; incoming commands are parsed and passed to TIMain, while incoming data
 * is only logged. Stop sets a shared manual-reset handle that ends every loop, then aborts the
 * pipe thread, which in turn aborts the workers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Xml.Serialization;

namespace RALNOTOR.ServiceClasses
{
    public class PipeServer
    {
        /// <summary>
        /// Set by SendCommand after each enqueue and by Stop. Because it is AutoReset, one Set
        /// releases one WaitOne of the command-out thread. A Set made while that thread is still
        /// draining stays pending, so its next WaitOne returns at once and no queued item waits for
        /// a later call.
        /// </summary>
        private static EventWaitHandle               _waitHandleCommandOut           = new EventWaitHandle(false, EventResetMode.AutoReset);
        /// <summary>
        /// Counterpart of the command handle for the data-out thread, set by SendData and by Stop.
        /// </summary>
        private static EventWaitHandle               _waitHandleDataOut              = new EventWaitHandle(false, EventResetMode.AutoReset);
        /// <summary>
        /// Stop signal for all worker loops, which poll it with a 1 ms timeout at the top of each
        /// pass; PipeThread blocks on it until Stop.
        /// </summary>
        private static EventWaitHandle               _mainThreadWaitHandle           = new EventWaitHandle(false, EventResetMode.ManualReset);     
        /// <summary>
        /// Only this field belongs to the instance. The queues, handles, worker threads and logger
        /// are static and shared by every PipeServer, while each instance guards only its own pipe
        /// thread.
        /// </summary>
        private        Thread                        _PipeThread                     = null;
        private static Thread                        _CommandInThread                = null;
        private static Thread                        _CommandOutThread               = null;
        private static Thread                        _DataInThread                   = null;
        private static Thread                        _DataOutThread                  = null;
        /// <summary>
        /// Assigned by Start and used by Stop, SendCommand and SendData, so those calls need Start
        /// to have run first.
        /// </summary>
        private static TIDebug                       _AppDebug                       = null;
        private static int                           numThreads                      = 4;
        /// <summary>
        /// Outgoing queues of Base64 text, filled by SendData and SendCommand and drained from the
        /// front by the out threads; every add and remove holds a lock on the list itself.
        /// </summary>
        private static List<string>                  _SendData                       = new List<string>();
        private static List<string>                  _SendCommand                    = new List<string>();
        
        /// <summary>
        /// Starts the pipe thread only while none is recorded; a repeated Start only logs. The
        /// ThreadData built here carries the main stop handle as its wait handle, and that is the
        /// handle PipeThread blocks on.
        /// </summary>
        public void Start(TIDebug AppDebug, TIMain Main)
        {
            _AppDebug = AppDebug;
            _AppDebug.AddDebug(DebugType.CommonPipe, "Start main pipe thread.");
            PipeServer.ThreadData PipeServerThreadData = new ThreadData();
            PipeServerThreadData._AppDebug = AppDebug;
            PipeServerThreadData._Main = Main;
            PipeServerThreadData._waitHandle = _mainThreadWaitHandle;

            if ( _PipeThread == null )
            {
                // A former Stop left the stop handle set; the new worker loops must not see it.
                _mainThreadWaitHandle.Reset();
                _PipeThread = new Thread(PipeThread);
                _PipeThread.IsBackground = true;
                _PipeThread.Start(PipeServerThreadData);
            }
        }

        /// <summary>
        /// Signals every loop, gives the threads 250 ms, then aborts the pipe thread if it still
        /// runs; the abort handler in PipeThread aborts the four workers. Exceptions here are
        /// swallowed, and _PipeThread is cleared in every case so that Start can run again.
        /// </summary>
        public void Stop()
        {
            _AppDebug.AddDebug(DebugType.CommonPipe, "Stop main pipe thread.");
            try
            {
                if ( _PipeThread != null )
                {
                    // The main handle is ManualReset and stays set until the next Start, so every
                    // worker loop sees it.
                    // The two AutoReset handles wake the out-threads that are blocked waiting for
                    // queued items.
                    _mainThreadWaitHandle.Set();
                    _waitHandleCommandOut.Set();
                    _waitHandleDataOut.Set();
                    Thread.Sleep(250);
                    // PipeThread sleeps 500 ms after its wait returns, so after this 250 ms pause
                    // it is still alive and the abort goes ahead unless it already returned early.
                    if( _PipeThread.IsAlive )
                    {
                        _PipeThread.Abort();
                    }
                }
            }
            catch (Exception ex)
            {

            }
            _PipeThread = null;
        }

        /// <summary>
        /// Builds both pipes, signals the external creation event, waits for a client on each pipe
        /// in turn, starts an in/out thread pair per pipe, and then parks on the stop handle. Pipe
        /// and event names end with the process ID string from TIMain, so a client has to build the
        /// same names from that ID.
        /// </summary>
        private static void PipeThread(object data)
        {
            try
            {
                TIDebug _AppDebug       = (data as ThreadData)._AppDebug;
                String  ProcessIDString = (data as ThreadData)._Main.vellaliaProcessIDAsString;
                String  cmdPipeServerName = "VELLALIACommandPipe" + ProcessIDString;    
                String  dataPipeServerName = "VELLALIADataPipe" + ProcessIDString;

                    // The current Windows user gets read/write access, and the well-known Network
                    // SID is denied full control, so network logons cannot open the pipes. The
                    // deny rule is added before the allow rule.
                    PipeAccessRule     pTmpPipeRule = new System.IO.Pipes.PipeAccessRule(System.Security.Principal.WindowsIdentity.GetCurrent().User,
                                          System.IO.Pipes.PipeAccessRights.ReadWrite, System.Security.AccessControl.AccessControlType.Allow);

                    PipeAccessRule     pTmpNetworkRule = new System.IO.Pipes.PipeAccessRule(new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.NetworkSid, null),
                                          System.IO.Pipes.PipeAccessRights.FullControl, System.Security.AccessControl.AccessControlType.Deny);

                    PipeSecurity       pTmpPipeSecurity = new System.IO.Pipes.PipeSecurity();
                    pTmpPipeSecurity.AddAccessRule(pTmpNetworkRule);
                    pTmpPipeSecurity.AddAccessRule(pTmpPipeRule);

                    NamedPipeServerStream PipeServerCommand = null;
                    try
                    {
                        // The maximum instance count is numThreads (4), and both in and out
                        // buffers are 1,024,000 bytes. Message mode keeps each write as a separate
                        // message. If creation fails, a log entry is written and the pipe thread
                        // ends.
                        PipeServerCommand = new System.IO.Pipes.NamedPipeServerStream(cmdPipeServerName, PipeDirection.InOut, numThreads, PipeTransmissionMode.Message, PipeOptions.Asynchronous, 1024000, 1024000, pTmpPipeSecurity);
                    }
                    catch (Exception ex)
                    {
                        _AppDebug.AddDebug(DebugType.CommonPipe, "Exception starting command pipe " + cmdPipeServerName + ": " + ex.Message);
                        return;
                    }
                    _AppDebug.AddDebug(DebugType.CommonPipe, "New command pipe started. " + cmdPipeServerName);

                    NamedPipeServerStream PipeServerData = null;
                    try
                    {
                        // Same settings as the command pipe. On failure the command pipe that was
                        // already created is closed before returning, so no pipe stays open when
                        // the thread ends.
                        PipeServerData = new System.IO.Pipes.NamedPipeServerStream(dataPipeServerName, PipeDirection.InOut, numThreads, PipeTransmissionMode.Message, PipeOptions.Asynchronous, 1024000, 1024000, pTmpPipeSecurity);
                    }
                    catch (Exception ex)
                    {
                        _AppDebug.AddDebug(DebugType.CommonPipe, "Exception starting data pipe " + dataPipeServerName + ": " + ex.Message);
                        PipeServerCommand.Close();
                        return;
                    }
                    _AppDebug.AddDebug(DebugType.CommonPipe, "New data pipe started. " + dataPipeServerName );

                    String PipeEventName = "EVENT_PIPES_CREATED_RALNOTOR_" + ProcessIDString;
                    EventWaitHandle _waitCreatedEvent = null;
                    try
                    {
                        // The named event is created outside this code. OpenExisting throws when
                        // it does not exist; that case is only logged, and the pipes still go on
                        // to wait for clients.
                        _waitCreatedEvent = EventWaitHandle.OpenExisting(PipeEventName);
                        if (_waitCreatedEvent != null)
                        {
                            _waitCreatedEvent.Set();
                            _AppDebug.AddDebug(DebugType.CommonPipe, "Signaled Pipes Created -> GO command for VELLALIA-KIS sent successfully.");
                        }
                        else
                        {
                            _AppDebug.AddDebug(DebugType.CommonPipe, "Could not open external Pipe Event.");
                        }
                    }
                    catch (Exception ex)
                    {
                        _AppDebug.AddDebug(DebugType.CommonPipe, "Signal Event Error: " + ex.Message);
                    }

                    // Wait for a client to connect
                    PipeServerCommand.WaitForConnection();
                    _AppDebug.AddDebug(DebugType.CommonPipe, "Client connected on command pipe.");

                    // The command threads start before the data pipe is waited on, so commands
                    // flow even while no client has opened the data pipe yet.
                    ThreadData CommandThreadData = new ThreadData();
                    CommandThreadData._AppDebug               = _AppDebug;
                    CommandThreadData._Main                   = (data as ThreadData)._Main;
                    CommandThreadData._PipeStream             = PipeServerCommand;
                    CommandThreadData._waitHandle             = _waitHandleCommandOut;
                    // Both command threads share one ThreadData and one stream: the in thread only
                    // reads from it and the out thread only writes to it.
                    _CommandInThread = new Thread(CommandInThread);
                    _CommandInThread.IsBackground = true;
                    _CommandInThread.Start(CommandThreadData);

                    _CommandOutThread = new Thread(CommandOutThread);
                    _CommandOutThread.IsBackground = true;
                    _CommandOutThread.Start(CommandThreadData);

                    // Wait for a client to connect
                    PipeServerData.WaitForConnection();

                    // The command threads still hold the first ThreadData, so the data threads
                    // get their own.
                    ThreadData DataThreadData = new ThreadData();
                    DataThreadData._AppDebug                  = _AppDebug;
                    DataThreadData._Main                      = (data as ThreadData)._Main;
                    DataThreadData._PipeStream                = PipeServerData;
                    DataThreadData._waitHandle                = _waitHandleDataOut;
                    _AppDebug.AddDebug(DebugType.CommonPipe, "Client connected on data pipe.");
                    _DataInThread = new Thread(DataInThread);
                    _DataInThread.IsBackground = true;
                    _DataInThread.Start(DataThreadData);

                    _DataOutThread = new Thread(DataOutThread);
                    _DataOutThread.IsBackground = true;
                    _DataOutThread.Start(DataThreadData);

                    // The creation event is used for a single signal and is released once both
                    // clients are connected.
                    if (_waitCreatedEvent != null) { _waitCreatedEvent.Dispose();  _waitCreatedEvent = null; }

                    (data as ThreadData)._waitHandle.WaitOne();
                    Thread.Sleep(500);
            }
            catch (ThreadAbortException)
            {  
                // Reached when Stop aborts this thread. Each worker that is still alive is aborted
                // too, with errors ignored, and every static thread reference is cleared so that a
                // later Start begins with none.
                try { if(_CommandInThread != null)  {  if ( _CommandInThread.IsAlive ) {_CommandInThread.Abort(); } } } catch(Exception ex) {}
                _CommandInThread = null;
                try { if(_CommandOutThread != null) {  if ( _CommandOutThread.IsAlive ) {_CommandOutThread.Abort(); } } } catch(Exception ex) {}
                _CommandOutThread = null;
                try { if(_DataInThread != null)     {  if ( _DataInThread.IsAlive ) {_DataInThread.Abort(); }       } } catch(Exception ex) {}
                _DataInThread = null;
                try { if(_DataOutThread != null)    {  if ( _DataOutThread.IsAlive ) {_DataOutThread.Abort(); }     } } catch(Exception ex) {}
                _DataOutThread = null;
            }
        }

        /// <summary>
        /// Sends queued commands on the command pipe until the stop handle is set. After each write
        /// it sets the external named event, when that event could be opened.
        /// </summary>
        private static void CommandOutThread(object data)
        {
            TIDebug _AppDebug = (data as ThreadData)._AppDebug;
            TIMain  _Main     = (data as ThreadData)._Main;
            EventWaitHandle _waitHandle = (data as ThreadData)._waitHandle;

            String SignalCommandEventName = "SIGNAL_COMMAND_PIPE_RALNOTOR_" + _Main.vellaliaProcessIDAsString;
            EventWaitHandle _waitHandleSignalCommand = null;
            try
            {
                _waitHandleSignalCommand = EventWaitHandle.OpenExisting(SignalCommandEventName);
            }
            catch (Exception ex)
            {
                _AppDebug.AddDebug(DebugType.CommonPipe, "SignalCommand Event Error: " + ex.Message);
            }


            NamedPipeServerStream PipeServerCommand = (data as ThreadData)._PipeStream;
            int _threadId = Thread.CurrentThread.ManagedThreadId;
            _AppDebug.AddDebug(DebugType.CommonPipe, "Client connected on command-out thread [" + _threadId.ToString() + "].");

            try
            {
                // WaitOne(1) only polls the stop handle. The real wait is at the bottom on the
                // AutoReset handle, which Stop also sets, so this loop wakes up and then sees the
                // stop.
                while ( _mainThreadWaitHandle.WaitOne(1) == false )
                {
                    // Count is read here without the lock, so it is checked again inside the lock
                    // before the first item is taken.
                    while ( _SendCommand.Count > 0 )
                    {
                        String Command = "";
                        lock (_SendCommand)
                        {
                            if (_SendCommand.Count > 0)
                            {
                                Command = _SendCommand[0];
                                _SendCommand.RemoveAt(0);
                            }
                        }
                        if ( Command != "" ) 
                        {
                            // Each frame is the queued Base64 text, a '|', the char from 0xA9 and
                            // another '|'. Example: SendCommand("AB") queues "QUI=", which goes
                            // out as the UTF-8 bytes of "QUI=|", that char and "|". Base64 text
                            // contains no '|', so the marker cannot occur inside the payload.
                            Byte[] cmd = Encoding.UTF8.GetBytes(Command + "|" + Convert.ToChar(0xA9).ToString() + "|");
                            // The write is synchronous, so the signal below is only set once Write
                            // has returned.
                            PipeServerCommand.Write(cmd, 0, cmd.Length);
                            _AppDebug.AddDebug(DebugType.OutgoingCommand, Command);
                            if (_waitHandleSignalCommand != null) { _waitHandleSignalCommand.Set(); }
                        }
                    }
                    _waitHandle.WaitOne();
                }
            }
            catch (ThreadAbortException)
            {
                // ThreadAbortException is raised again at the end of this catch, so after an abort
                // only the finally block runs and the Close at the end is skipped.
                PipeServerCommand.Close();
            }
            catch (IOException e)
            {
                _AppDebug.AddDebug(DebugType.CommonPipe, "Error " + e.Message );
            }
            finally
            {
                // Once this thread ends, SendCommand only logs, as before a client connected.
                _CommandOutThread = null;
                if (_waitHandleSignalCommand != null) { _waitHandleSignalCommand.Dispose(); }
            }
            PipeServerCommand.Close();
        }

        /// <summary>
        /// Reads the command pipe in chunks of up to 1024 bytes and joins them into _lastRequest.
        /// Each command that TIUtils.ExtractNextPipeCommand returns is handed to
        /// TIMain.ProcessVellaliaCommand in order of arrival.
        /// </summary>
        private static void CommandInThread(object data)
        {
            TIDebug _AppDebug = (data as ThreadData)._AppDebug;
            TIMain _Main = (data as ThreadData)._Main;
            String _lastRequest = "";
            NamedPipeServerStream PipeServerCommand = (data as ThreadData)._PipeStream;
            int _threadId = Thread.CurrentThread.ManagedThreadId;
            _AppDebug.AddDebug(DebugType.CommonPipe, "Client connected on command-in thread [" + _threadId.ToString() + "].");

            try
            {
                byte[] bRequest = new byte[1024];
                while ( _mainThreadWaitHandle.WaitOne(1) == false )
                {
                    Task<int> len = PipeServerCommand.ReadAsync(bRequest, 0, bRequest.Length);
                    // Result blocks this thread until the read finishes. A result of 0 ends the
                    // inner loop; once the client has gone, the thread waits for Stop.
                    while( len.Result > 0 )
                    {
                        // Get the string from the buffer
                        string tmpString = Encoding.Default.GetString(bRequest, 0, len.Result);
                        // Incoming bytes are decoded with Encoding.Default, not with the UTF-8
                        // used for sending.
                        _AppDebug.AddDebug(DebugType.IncommingCommand, tmpString);
                        // The new text is appended to what was left over, and the helper's out
                        // argument replaces _lastRequest, so text it does not return yet is kept
                        // for the next read. Extraction stops when the helper returns "".
                        _lastRequest += tmpString;
                        String rec = TIUtils.ExtractNextPipeCommand(_lastRequest, out _lastRequest);
                        while ( rec != "" )
                        {
                            _Main.ProcessVellaliaCommand(rec);
                            rec = TIUtils.ExtractNextPipeCommand(_lastRequest, out _lastRequest);
                        }
                        len = PipeServerCommand.ReadAsync(bRequest, 0, bRequest.Length);
                    }
                    // After the client disconnects, reads return 0; the thread then parks on the
                    // stop handle instead of issuing new reads.
                    if (!PipeServerCommand.IsConnected) { _mainThreadWaitHandle.WaitOne(); }

                }
            }
            catch (ThreadAbortException)
            {
                PipeServerCommand.Close();
            }
            catch (IOException e)
            {
                _AppDebug.AddDebug(DebugType.CommonPipe, "Error " + e.Message );
            }
            PipeServerCommand.Close();
        }

        /// <summary>
        /// Reads the data pipe in the same way as the command-in thread but only logs each chunk;
        /// nothing is parsed or passed on.
        /// </summary>
        private static void DataInThread(object data)
        {
            TIDebug _AppDebug = (data as ThreadData)._AppDebug;
            NamedPipeServerStream PipeServerData = (data as ThreadData)._PipeStream;
            int _threadId = Thread.CurrentThread.ManagedThreadId;
            _AppDebug.AddDebug(DebugType.CommonPipe, "Client connected on data-in thread [" + _threadId.ToString() + "].");

            try
            {
                byte[] bRequest = new byte[1024];
                while ( _mainThreadWaitHandle.WaitOne(1) == false )
                {
                    Task<int> len = PipeServerData.ReadAsync(bRequest, 0, bRequest.Length);
                    while( len.Result > 0 )
                    {
                        string tmpString = Encoding.Default.GetString(bRequest, 0, len.Result);
                        _AppDebug.AddDebug(DebugType.IncomingData, tmpString);
                        len = PipeServerData.ReadAsync(bRequest, 0, bRequest.Length);
                    }
                    if (!PipeServerData.IsConnected) { _mainThreadWaitHandle.WaitOne(); }
                }
            }
            catch (ThreadAbortException)
            {
                PipeServerData.Close();
            }
            catch (IOException e)
            {
                _AppDebug.AddDebug(DebugType.CommonPipe, "Error " + e.Message );
            }
            PipeServerData.Close();
        }

        /// <summary>
        /// Mirror of CommandOutThread for the data pipe. It drains _SendData, frames each item the
        /// same way, and sets its own external named event after every write.
        /// </summary>
        private static void DataOutThread(object data)
        {
            TIDebug _AppDebug = (data as ThreadData)._AppDebug;
            TIMain  _Main     = (data as ThreadData)._Main;
            EventWaitHandle _waitHandle = (data as ThreadData)._waitHandle;

            NamedPipeServerStream PipeServerData = (data as ThreadData)._PipeStream;

            String SignalDataEventName = "SIGNAL_DATA_PIPE_RALNOTOR_" + _Main.vellaliaProcessIDAsString;
            EventWaitHandle _waitHandleSignalData = null;
            try
            {
                _waitHandleSignalData = EventWaitHandle.OpenExisting(SignalDataEventName);
            }
            catch (Exception ex)
            {
                _AppDebug.AddDebug(DebugType.CommonPipe, "SignalData Event Error: " + ex.Message);
            }

            int _threadId = Thread.CurrentThread.ManagedThreadId;
            _AppDebug.AddDebug(DebugType.CommonPipe, "Client connected on data-out thread [" + _threadId.ToString() + "].");

            try
            {
                while ( _mainThreadWaitHandle.WaitOne(1) == false )
                {
                    while ( _SendData.Count > 0 )
                    {
                        String Data = "";
                        lock (_SendData)
                        {
                            if (_SendData.Count > 0)
                            {
                                Data = _SendData[0];
                                _SendData.RemoveAt(0);
                            }
                        }
                        if ( Data != "" ) 
                        {
                            Byte[] cmd = Encoding.UTF8.GetBytes(Data + "|" + Convert.ToChar(0xA9).ToString() + "|");
                            // As on the command pipe, the signal below is only set once Write has
                            // returned.
                            PipeServerData.Write(cmd, 0, cmd.Length);
                            _AppDebug.AddDebug(DebugType.OutgoingData, Data);
                            if (_waitHandleSignalData != null) { _waitHandleSignalData.Set(); }
                        }
                    }
                    // Blocks until SendData or Stop sets the data-out handle.
                    _waitHandle.WaitOne();
                }
            }
            catch (ThreadAbortException)
            {
                PipeServerData.Close();
            }
            catch (IOException e)
            {
                _AppDebug.AddDebug(DebugType.CommonPipe, "Error " + e.Message );
            }
            finally
            {
                // Once this thread ends, SendData only logs, as before a client connected.
                _DataOutThread = null;
                if (_waitHandleSignalData != null) { _waitHandleSignalData.Dispose(); }
            }
            PipeServerData.Close();
        }

        /// <summary>
        /// Queues the command as Base64 of its UTF-8 bytes, then wakes the command-out thread.
        /// While no command-out thread is recorded (before a client connects, or after that thread
        /// ended), the command is only logged and never sent.
        /// </summary>
        public void SendCommand(String Command)
        {
            if ( _CommandOutThread == null)
            {
                _AppDebug.AddDebug(DebugType.OutgoingCommand, Command);
                return;
            }
            string encodedMessage = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Command));
            lock (_SendCommand)
            {
                _SendCommand.Add(encodedMessage);
            }
            _waitHandleCommandOut.Set();
        }

        /// <summary>
        /// Same as SendCommand, but for the data queue, the data-out thread and its handle.
        /// </summary>
        public void SendData(String Data)
        {
            if ( _DataOutThread == null)
            {
                _AppDebug.AddDebug(DebugType.OutgoingData, Data);
                return;
            }
            string encodedMessage = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Data));
            lock (_SendData)
            {
                _SendData.Add(encodedMessage);
            }
            _waitHandleDataOut.Set();
        }
        /// <summary>
        /// Carries one pipe, the command or the data pipe, and its related handles into a thread
        /// start.
        /// </summary>
        private class ThreadData
        {
            /// <summary>
            /// Set only for the worker threads; the ThreadData built in Start leaves it null.
            /// </summary>
            public NamedPipeServerStream _PipeStream;
            public TIDebug _AppDebug;
            public TIMain _Main;
            /// <summary>
            /// For PipeThread this is the shared stop handle; for the command and data workers it
            /// is the matching out-queue handle.
            /// </summary>
            public EventWaitHandle _waitHandle;
        }
    }
}
