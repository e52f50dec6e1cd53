/*
 * Hosts a WCF service, one instance with single-threaded dispatch, that wraps an instrument API
 * and passes client requests on to it. The API is either a real instrument from InstrumentFactory
 * or an in-process simulator. The same object is registered as the instrument's status callback.
 * Each callback caches the latest status where one exists and relays it to the single duplex
 * client channel stored by SubscribeToCallbacks. If relaying throws, the subscription is dropped.
 * The constructor also routes signal-processing events (log lines, finished data files, finished
 * plates) to that channel and starts listening for raw data. The acquisition and simulator windows
 * each run on their own STA thread, and the constructor blocks until each window is shown or
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using PriviNor.Shared;
using System.Linq;
using ZENLERA.InstrumentControl.Simulator;
using ZENLERA.InstrumentControl.Simulator.Model;
using System.Reflection;
using System.IO;
using ZENLERA.InstrumentControl.Service.Views;
using System.Threading;
using System.Threading.Tasks;
using Instrument;

using BRSProcessing = PriviNor.ddPCR.ZENLERA.SignalProcessing;
using PriviNor.ddPCR.Application.Model;

using AppWellStatus = PriviNor.ddPCR.ZENLERA.SignalProcessing.WellStatus;

namespace ZENLERA.InstrumentControl.Service
{
    /// <summary>
    /// WCF service proxy to connect to the Windows Service
    /// </summary>
    [GlobalErrorBehavior(typeof(InstrumentServiceUnhandledExceptionsHandler))]
    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Single, InstanceContextMode = InstanceContextMode.Single)]
    public class ZENLERAInstrumentControlService : Instrument.IStatusCallback, IInstrumentControlService
    {
        private const ushort c_ListenForRawDataOnPort = 2000;
        private const double c_RawDataEdgeTimeToDiscardInMs = 1d;

        /// <summary>
        /// Assigned by every constructor call, so all members, including the exception handlers,
        /// write to the logger of the most recently constructed service.
        /// </summary>
        internal static CompositeLogger s_CompositeLogger = null;
        /// <summary>
        /// Statuses
        /// </summary>
        private InstrumentStatus m_LastInstrumentStatus;
        /// <summary>
        /// Like m_LastInstrumentStatus, these caches start at their not-present defaults from
        /// InitializeStatuses and are overwritten only by the matching instrument callback. The
        /// Get*Status methods return them without querying the instrument.
        /// </summary>
        private DGStatus m_LastDGStatus;
        private TCStatus m_LastTCStatus;
        private DRStatus m_LastDRStatus;
        private HandlerStatus m_LastHandlerStatus;
        private RFIDStatus m_LastRFIDStatus;
        /// <summary>
        /// Set by InstrumentHadError and reset to Undefined by InstrumentClearedError;
        /// GetInstrumentErrorType and GetInstrumentErrorCode read these values.
        /// </summary>
        private InstrumentErrorType m_LastInstrumentErrorType;
        private InstrumentErrorCodes m_LastInstrumentErrorCode;
        /// <summary>
        /// Created once in the constructor, either a simulator or a factory instrument, and set to
        /// null by Dispose.
        /// </summary>
        private Instrument.IInstrumentAPI m_Instrument;
        /// <summary>
        /// Duplex channel back to the client. It is null until SubscribeToCallbacks and set to null
        /// again by UnsubscribeFromCallbacks. Only one client is held; a later subscription
        /// replaces the earlier channel without closing it.
        /// </summary>
        private IInstrumentCallback m_Callback;
        private LogCallback m_LogCallback;
        private bool m_IsSimulated;
        private bool m_ShowUI;
        /// <summary>
        /// These delegates are held in fields so the objects passed to BRSProcessing.Signal stay
        /// referenced by the service after the constructor returns.
        /// </summary>
        private BRSProcessing.CallbackLog m_PrintMessage;
        private BRSProcessing.CallbackDataReceived m_QLBFileIsReadyForProcessingCallback;
        private BRSProcessing.CallbackPlateDone m_PlateDoneFromSignalProcessingCallback;
        /// <summary>
        /// Static, so it is shared across all service instances. GetPlateName writes one entry per
        /// slot, and a later write for the same slot replaces the earlier name.
        /// </summary>
        private static Dictionary<Slots, String> _plateNames = new Dictionary<Slots, string>();

        /// <summary>
        /// Created in the constructor for every mode; whether its window is visible depends on
        /// showUI.
        /// </summary>
        private readonly WindowThreadStarter<ZENLERAAcquisitionForm> _signalProcessingFormHost;
        /// <summary>
        /// Assigned only by CreateSimulator and stays null for a real instrument; EnableSimForm
        /// checks for null before using it.
        /// </summary>
        private WindowThreadStarter<ZENLERASimulatorViewForm> _simulatorViewFormHost;

        /// <summary>
        /// Immutable bundle passed as the single object argument of the window thread's start
        /// method.
        /// </summary>
        private class WindowThreadParameters
        {
            /// <summary>
            /// Signaled by the window thread once the form is first shown, or immediately when no
            /// UI is shown; that signal releases the WaitOne in CreateThread.
            /// </summary>
            public ManualResetEvent ResetEvent { get; private set; }
            public CompositeLogger Logger { get; private set; }
            public bool ShowUI { get; private set; }
            public bool Simulated { get; private set; }
            public string WindowTitle { get; private set; }

            public WindowThreadParameters(ManualResetEvent mre, CompositeLogger logger, bool showUi, bool simulated, string windowTitle)
            {
                ResetEvent = mre;
                Logger = logger;
                ShowUI = showUi;
                Simulated = simulated;
                WindowTitle = windowTitle;
            }
        }

        /// <summary>
        /// Lets either instantiate the ZENLERASimulatorViewForm or Application.Run in the UI thread
        /// as no window will be shown
        /// </summary>
        private abstract class ServerWindowHost<T> where T : System.Windows.Forms.Form
        {
            #region Member variable
            /// <summary>
            /// Assigned on the window thread at the start of Run; Form returns null before that.
            /// </summary>
            private T _form;
            #endregion

            #region Abstract Members
            /// <summary>
            /// Run calls these hooks in a fixed order. CreateForm and DecorateForm always run.
            /// OverrideShowUI decides visibility together with the caller's flag. ShowInTaskbar and
            /// RegisterEvents are used only when the form is actually shown.
            /// </summary>
            protected abstract T CreateForm();
            protected abstract void DecorateForm(T form);
            protected abstract void RegisterEvents(T form);
            protected abstract bool OverrideShowUI();
            protected abstract bool ShowInTaskbar();
            #endregion

            #region Members
            public T Form { get { return _form; } }

            /// <summary>
            /// Runs on the dedicated window thread and does not return until that thread's message
            /// loop ends.
            /// </summary>
            public void Run(WindowThreadParameters parameters)
            {
                _form = CreateForm();
                DecorateForm(_form);

                if (parameters != null)
                {
                    // The form is shown when the caller asked for UI or the subclass forces it.
                    // For example, the acquisition host with showUI false takes the hidden branch,
                    // while the simulator host shows its form in every case.
                    if (parameters.ShowUI || OverrideShowUI())
                    {
                        parameters.Logger.LogMessage("Showing the UI for the form of type: " + _form.Name);

                        _form.Text = parameters.WindowTitle;

                        // The handler is declared as null first so the lambda can refer to its own
                        // variable when it removes itself from Shown.
                        EventHandler formOnShown = null;

                        formOnShown = (object sender, EventArgs args) =>
                        {
                            parameters.Logger.LogMessage("Releasing the event for the form: " + _form.Name);
                            // The caller is released only after the form is on screen, so code
                            // after CreateThread sees a shown form. The handler then detaches so
                            // later Shown events do not signal again.
                            parameters.ResetEvent.Set();
                            _form.Shown -= formOnShown;
                        };
                        _form.Shown += formOnShown;
                        
                        _form.ShowInTaskbar = ShowInTaskbar();
                        RegisterEvents(_form);
                        // Blocks this thread in the form's message loop until the form closes.
                        System.Windows.Forms.Application.Run(_form);
                    }
                    else
                    {
                        parameters.Logger.LogMessage("Not showing the UI for the form of type: " + _form.Name);
                        // With no UI, the waiting caller is released at once, before the message
                        // loop starts.
                        parameters.ResetEvent.Set();
                        // Starts a message loop with no form, which keeps the STA thread alive
                        // without any visible window.
                        System.Windows.Forms.Application.Run();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Owns one dedicated STA thread for a form host and serializes callers that want to act on
        /// that host.
        /// </summary>
        private class WindowThreadStarter<T> where T : System.Windows.Forms.Form
        {
            private ManualResetEvent _manualResetEvent;
            private Thread _windowThread;
            private readonly ServerWindowHost<T> _formHost;
            /// <summary>
            /// ExecuteMethod locks on this object, so only one delegate at a time runs against the
            /// host. The delegate runs on the calling thread, not on the window thread.
            /// </summary>
            private readonly object _lock = new object();

            public WindowThreadStarter(ServerWindowHost<T> formHost)
            {
                _formHost = formHost;
            }

            /// <summary>
            /// A null delegate is ignored; otherwise the delegate receives the host and can reach
            /// its Form.
            /// </summary>
            public void ExecuteMethod(Action<ServerWindowHost<T>> execute)
            {
                lock (_lock)
                {
                    if (execute == null)
                        return;

                    execute(_formHost);
                }
            }

            /// <summary>
            /// Thread entry point. An argument that is not a WindowThreadParameters is skipped, and
            /// the thread ends without creating a form.
            /// </summary>
            private void ProcessingThreadMethod(object parameters)
            {
                WindowThreadParameters threadParameters = parameters as WindowThreadParameters;
                if (threadParameters != null)
                {
                    _formHost.Run(threadParameters);
                }
            }

            /// <summary>
            /// Starts the window thread and blocks the caller until the host signals, which happens
            /// when the form is shown or the hidden message loop is about to start. Each call
            /// replaces the stored event and thread.
            /// </summary>
            public void CreateThread(bool showUi, bool simulated, CompositeLogger logger, string windowTitle)
            {
                _manualResetEvent = new ManualResetEvent(false);
                _windowThread = new Thread(ProcessingThreadMethod);
                // The apartment state must be set to STA before Start, because Windows Forms needs
                // an STA thread.
                _windowThread.SetApartmentState(ApartmentState.STA);
                _windowThread.Start(new WindowThreadParameters(_manualResetEvent, logger, showUi, simulated, windowTitle));
                // Waits with no timeout, so the constructor cannot continue until the window
                // thread signals.
                _manualResetEvent.WaitOne();
            }
        }

        #region State independent functions
        /// <summary>
        /// The default constructor uses the real instrument with the UI shown, a console logger, no
        /// log callback and no logs directory.
        /// </summary>
        public ZENLERAInstrumentControlService()
            : this(false, true, new CompositeLogger(new ConsoleLogger(true), new ConsoleLogger(false)), null, null)
        { }
        /// <summary>
        /// Empty until GetInstrumentInfo stores the serial number reported by the instrument.
        /// </summary>
        private string InstrumentSerialNumber = string.Empty;
        /// <summary>
        /// Sets up logging and the status defaults, creates the instrument, and hands over the log
        /// callback. It then clears any signal-processing callbacks left from earlier, starts the
        /// acquisition window, loads the signal-processing config, and registers new callbacks
        /// before raw-data listening begins. The constructor blocks while each window thread
        /// starts.
        /// </summary>
        public ZENLERAInstrumentControlService(
            bool isSimulated,
            bool showUI,
            ZENLERA.InstrumentControl.Simulator.Model.CompositeLogger cLogger,
            LogCallback logCallBack,
            string logsDirectory)
        {
            // WCF errors under some configuration in Build Server (release)
            SimpleUnhandledExceptionHandler.AddHandler(); 
            // Every exception reported through SimpleUnhandledExceptionHandler is written to the
            // composite logger by the handler below.
            SimpleUnhandledExceptionHandler.OnExceptionOccurred += SimpleUnhandledExceptionManager_OnExceptionOccurred;
            s_CompositeLogger = cLogger;
            m_LogCallback = logCallBack;
            
            // The caches get their defaults before the instrument is created, because the
            // instrument receives this object as its status callback.
            InitializeStatuses();
            // Both flags must be set before GetInstrument, since it and CreateSimulator read
            // m_IsSimulated and m_ShowUI.
            m_IsSimulated = isSimulated;
            m_ShowUI = showUI;
            // A null or empty logsDirectory selects the overload that passes no directory to the
            // factory.
            m_Instrument = string.IsNullOrEmpty(logsDirectory) ? GetInstrument() : GetInstrument(logsDirectory);

            /// While passing the Instance through API, the ownership of m_LogCallback satys s_CompositeLogger 
            /// thererfore the callback instance shoule be disowned,
            /// So the next call s_CompositeLogger.Dispose doesnt mess the memory and call for QXONEINstrumentServic distructure
            /// 
            m_LogCallback?.disownMemory();


            // With no log callback, the instrument is left without one and only a message is
            // logged.
            if (m_LogCallback != null)
            {
                m_Instrument.SetCallbackLog(m_LogCallback);
                s_CompositeLogger.LogMessage("Setting log callback");
            }
            else
            {
                s_CompositeLogger.LogMessage("Could not Set log callback: m_LogCallback = null");
            }
            BRSProcessing.Signal.CallbackAcquisitionLogDelete();                 /// Reset acquisition callback log to ignore 
            BRSProcessing.Signal.CallbackSignalProcessingLogDelete();            /// Reset all the callbacks to avoid the service holds
            BRSProcessing.Signal.CallbackDataReceivedDelete();                   /// the last callback and try to call it after service has died
            BRSProcessing.Signal.CallbackProcessingDoneDelete();                 ///
            BRSProcessing.Signal.CallbackPlateDoneDelete();                      ///
            // The acquisition window thread is started before PrintMessage is registered as the
            // acquisition log callback. PrintMessage writes into ZENLERAAcquisitionForm.Instance
            // when the UI is shown.
            _signalProcessingFormHost = 
                new WindowThreadStarter<ZENLERAAcquisitionForm>(new SignalProcessingFormHost());
            // Blocks until the acquisition window thread has shown the form or skipped it. The
            // title adds the version string returned by SoftwareVersion(2).
            _signalProcessingFormHost.CreateThread(m_ShowUI, m_IsSimulated, s_CompositeLogger, "QX ONE Acquisition " + BRSProcessing.Engine.SoftwareVersion(2));
            m_PrintMessage = new BRSProcessing.CallbackLog(PrintMessage);
            // Registered only after the acquisition form thread is running, because PrintMessage
            // writes into ZENLERAAcquisitionForm.Instance when UI is shown.
            BRSProcessing.Signal.CallbackAcquisitionLog(m_PrintMessage);
            BRSProcessing.Engine.LogAcquisitionNameAndVersion();
            // The config file is looked up beside the executing assembly. CodeBase is a URI, so it
            // is converted to a local file path before the directory is taken.
            BRSProcessing.Signal.LoadConfig(Path.Combine(
                Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath),
                "ZENLERA.SignalProcessing.json"));

            m_QLBFileIsReadyForProcessingCallback = new BRSProcessing.CallbackDataReceived(QLBFileIsReadyForProcessing);
            m_PlateDoneFromSignalProcessingCallback = new BRSProcessing.CallbackPlateDone(PlateDoneFromSignalProcessing);
            // These registrations replace the ones cleared earlier in the constructor, so signal
            // processing reports to this service's handlers.
            BRSProcessing.Signal.CallbackDataReceivedSet(m_QLBFileIsReadyForProcessingCallback);
            BRSProcessing.Signal.CallbackPlateDoneSet(m_PlateDoneFromSignalProcessingCallback);
            // Runs after LoadConfig, so the port and edge time are read from the loaded
            // configuration, and after the data and plate callbacks are set.
            BRSProcessing.Signal.ListenForRawData(BRSProcessing.Signal.Config.ZynqPort.Value, BRSProcessing.Signal.Config.EdgeTime.Value);
        }

        public bool IsSimulatedInstrument()
        {
            return m_IsSimulated;
        }

        /// <summary>
        /// Each argument is optional, and a null one is skipped. Messages always go to the
        /// acquisition debug log but reach the form only when UI is shown. Only the last path
        /// segment of ripFolder is displayed; for example, a folder ending in runs\plateA shows as
        /// plateA.
        /// </summary>
        private void PrintMessage(String message, String wellName, String ripFolder)
        {
            if (message != null)
            {
                ZENLERAAcquisitionLogger.Debug(message);

                if (m_ShowUI)
                {
                    ZENLERAAcquisitionForm.Instance.Append(message);
                }
            }

            if (m_ShowUI && wellName != null)
            {
                ZENLERAAcquisitionForm.Instance.WellName = wellName;
            }
            if (m_ShowUI && ripFolder != null)
            {
                ZENLERAAcquisitionForm.Instance.RIPFolder = Path.GetFileName(ripFolder);
            }
        }

        /// <summary>
        /// Puts every cached status and error into its not-present, not-connected or Undefined
        /// state, which the getters return until callbacks report real values.
        /// </summary>
        private void InitializeStatuses()
        {
            m_LastInstrumentStatus = InstrumentStatus.NotConnected;
            m_LastDGStatus = DGStatus.DGNotPresent;
            m_LastTCStatus = TCStatus.TCNotPresent;
            m_LastDRStatus = DRStatus.DRNotPresent;
            m_LastHandlerStatus = HandlerStatus.HandlerNotPresent;
            m_LastRFIDStatus = RFIDStatus.RFIDNotPresent;
            m_LastInstrumentErrorType = InstrumentErrorType.Undefined;
            m_LastInstrumentErrorCode = InstrumentErrorCodes.Undefined;
        }
        #endregion

        #region State dependent private functions
        /// <summary>
        /// Builds the simulator with this service as its status callback, then starts the simulator
        /// window thread and waits for it. Because the simulator host forces its UI, the window
        /// appears even when showUI is false.
        /// </summary>
        private Simulator.InstrumentSimulator CreateSimulator()
        {
            var instrument = new Simulator.InstrumentSimulator(this, new HardCodedSimConfiguration(), new Simulator.Model.JSONInstrumentConfigParser(s_CompositeLogger), s_CompositeLogger);
            _simulatorViewFormHost = new WindowThreadStarter<ZENLERASimulatorViewForm>(new SimulatorviewFormHost(this, instrument));
            _simulatorViewFormHost.CreateThread(m_ShowUI, m_IsSimulated, s_CompositeLogger, "QX ONE Simulator " + BRSProcessing.Engine.SoftwareVersion(2));

            return instrument;
        }

        /// <summary>
        /// Returns the correct version of the instrument
        /// </summary>
        private Instrument.IInstrumentAPI GetInstrument()
        {
            // Simulated mode ignores the factory entirely; otherwise the factory receives this
            // object as the status callback.
            if (m_IsSimulated) return CreateSimulator();
            return Instrument.InstrumentFactory.GetInstrument(this);
        }
        /// <summary>
        /// Returns the correct version of the instrument
        /// </summary>
        private Instrument.IInstrumentAPI GetInstrument(string logsDirectory)
        {
            // Same choice as the overload above, but the real instrument also receives the logs
            // directory.
            if (m_IsSimulated) return CreateSimulator();
            return Instrument.InstrumentFactory.GetInstrument(this, logsDirectory);
        }

        /// <summary>
        /// True only when a client has subscribed and its channel is in the Opened state. The
        /// callback proxy is cast to ICommunicationObject to read that state.
        /// </summary>
        private bool IsCallbackOpen
        {
            get
            {
                if (m_Callback != null && ((ICommunicationObject)m_Callback).State == CommunicationState.Opened)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Graceful close of the client channel, used only when the channel is open.
        /// </summary>
        private void CloseCallback()
        {
            if (m_Callback != null)
            {
                ((ICommunicationObject)m_Callback).Close();
            }
        }
        /// <summary>
        /// Immediate teardown, used for a channel that is not open and therefore cannot be closed
        /// gracefully.
        /// </summary>
        private void AbortCallback()
        {
            if (m_Callback != null)
            {
                ((ICommunicationObject)m_Callback).Abort();
            }
        }
        #endregion

        #region Functions ignorant of state
        /// <summary>
        /// Simple utility function that returns true if the server exists. If not, I think we'll get an exception.
        /// We can then handle faults if needed.
        /// </summary>
        /// <returns>True</returns>
        public bool IsAlive()
        {
            return true;
        }
        public void AbortPlate(Slots slot)
        {
            // The cast maps by numeric value, so the service's Slots enum and Instrument.Slots
            // must keep the same numbering; the other casts in this class rely on the same rule.
            m_Instrument.AbortPlate((Instrument.Slots)slot);
        }
        public void AddPlate(PlateInfo plateInfo)
        {
            s_CompositeLogger.LogMessage("Got Add Plate");

            Instrument.PlateInfo instrPlateInfo = new Instrument.PlateInfo();
            // The service-side plate description is copied field by field into a new
            // instrument-side object before being handed to the instrument.
            plateInfo.CopyTo(instrPlateInfo);
            m_Instrument.AddPlate(instrPlateInfo);
        }
        public void LogData(string message)
        {
            s_CompositeLogger.LogMessage(message);
        }

        /// <summary>
        /// Takes the first .ddplt file that Directory.GetFiles returns in rippath and stores its
        /// name without the extension under the slot. For example, run01.ddplt becomes run01. If no
        /// such file exists, the dictionary is left unchanged. A missing folder makes GetFiles
        /// throw, and that exception is not caught here.
        /// </summary>
        private void GetPlateName(string rippath, Slots slot)
        {
            var rawFiles = Directory.GetFiles(rippath, "*.ddplt");
            if (rawFiles == null) return;
            var firstRaw = rawFiles.FirstOrDefault();
            if (String.IsNullOrEmpty(firstRaw)) return;
            _plateNames[slot] = Path.GetFileNameWithoutExtension(firstRaw);
        }
        #endregion

        #region State dependent public functions
        private void EnableSimForm(ZENLERASimulatorViewForm form)
        {
            form.Enable();
        }

        /// <summary>
        /// Does nothing for a real instrument, because the simulator host exists only in simulated
        /// mode.
        /// </summary>
        void EnableSimForm()
        {
            if (_simulatorViewFormHost != null)
            {
                _simulatorViewFormHost.ExecuteMethod(o => EnableSimForm(o.Form));
            }
        }

        /// <summary>
        /// Any cached status other than NotConnected is treated as already connected, so the
        /// instrument is not asked to connect again and true is returned. The cache changes only
        /// through InstrumentStatusUpdate, so a connection the instrument has not yet reported
        /// still counts as not connected.
        /// </summary>
        public bool Connect()
        {
            var retVal = false;

            if (m_LastInstrumentStatus != InstrumentStatus.NotConnected)
            {
                EnableSimForm();
                retVal = true;
            }
            else
            {
                // The result of the instrument's connect is stored and tested in one step; the
                // simulator form is enabled only on success.
                if ((retVal = m_Instrument.Connect()) == true)
                    EnableSimForm();
            }

            return retVal;
        }

        /// <summary>
        /// Follows the same already-connected shortcut as Connect(), then passes the port to the
        /// instrument.
        /// </summary>
        public bool Connect(string comport)
        {
            if (m_LastInstrumentStatus != InstrumentStatus.NotConnected)
            {
                EnableSimForm();
                return true;
            }
            bool ret = m_Instrument.Connect(comport);
            if (ret == true) EnableSimForm();
            return ret;
        }
        public bool Connect(string comport, ushort portnum)
        {
            if (m_LastInstrumentStatus != InstrumentStatus.NotConnected)
            {
                EnableSimForm();
                return true;
            }
            bool ret = m_Instrument.Connect(comport, portnum);
            if (ret == true) EnableSimForm();
            return ret;
        }
        /// <summary>
        /// The checkDataConnection flag is passed straight to the instrument; the shortcut ignores
        /// it when already connected.
        /// </summary>
        public bool Connect(string comport, ushort portnum, bool checkDataConnection)
        {
            if (m_LastInstrumentStatus != InstrumentStatus.NotConnected)
            {
                EnableSimForm();
                return true;
            }
            bool ret = m_Instrument.Connect(comport, portnum, checkDataConnection);
            if (ret == true) EnableSimForm();
            return ret;
        }
        public bool ConnectDefault()
        {
            if (m_LastInstrumentStatus != InstrumentStatus.NotConnected)
            {
                EnableSimForm();
                return true;
            }
            bool ret = m_Instrument.ConnectDefault();
            if (ret == true) EnableSimForm();
            return ret;
        }
        public void EntryDoorControl(DoorControl state)
        {
            m_Instrument.EntryDoorControl(state);
        }
        public void ExitDoorControl(DoorControl state)
        {
            m_Instrument.ExitDoorControl(state);
        }
        public void GetCalInfo()
        {
            // Returns nothing to the caller; calibration data reaches the client through the
            // CurrentCalInfo callback, whose log line names this call.
            m_Instrument.GetCalInfo();
        }

        public void SetCalInfo(byte[] calInfo)
        {
            // The byte array is wrapped in the instrument's VectorByte type before the call.
            Instrument.VectorByte newCalInfo = new Instrument.VectorByte(calInfo);
            m_Instrument.SetCalInfo(newCalInfo);
        }
        /// <summary>
        /// This and the other status getters return cached values and make no instrument call.
        /// </summary>
        public DGStatus GetDGStatus()
        {
            return m_LastDGStatus;
        }
        public DRStatus GetDRStatus()
        {
            return m_LastDRStatus;
        }
        public HandlerStatus GetHandlerStatus()
        {
            return m_LastHandlerStatus;
        }
        public InstrumentErrorType GetInstrumentErrorType()
        {
            return m_LastInstrumentErrorType;
        }
        public InstrumentErrorCodes GetInstrumentErrorCode()
        {
            return m_LastInstrumentErrorCode;
        }
        public InstrumentInfo GetInstrumentInfo()
        {
            Instrument.InstrumentInfo instrInfo = new Instrument.InstrumentInfo();
            // The instrument fills the object passed to it; the serial number is kept for the
            // service before a service-side copy is returned.
            m_Instrument.GetInstrumentInfo(instrInfo);

            InstrumentSerialNumber = instrInfo.SerialNumber;

            return new InstrumentInfo(instrInfo);
        }
        public InstrumentStatus GetInstrumentStatus()
        {
            return m_LastInstrumentStatus;
        }
        public string GetInstrumentVersion()
        {
            // Unlike the status getters, this asks the instrument directly each time.
            return m_Instrument.GetInstrumentVersion();
        }
        public RFIDStatus GetRFIDStatus()
        {
            return m_LastRFIDStatus;
        }
        public void GetSlotStatus()
        {
            m_Instrument.GetSlotStatus();
        }
        public TCStatus GetTcStatus()
        {
            return m_LastTCStatus;
        }
        public void GoToStandby()
        {
            m_Instrument.GoToStandby();
        }

        public void SetPriority(System.Collections.Generic.List<int> priorityList)
        {
            // The priority list is wrapped in the instrument's VectorInt type, keeping the list's
            // order.
            Instrument.VectorInt newPriorities = new Instrument.VectorInt(priorityList);
            m_Instrument.SetPriority(newPriorities);
        }
        public void NewPlate()
        {
            s_CompositeLogger.LogMessage("Got New Plate");
            m_Instrument.NewPlate();
        }
        public void CancelNewPlate(Slots slot)
        {
            // The slot is logged by its numeric value.
            s_CompositeLogger.LogMessage(String.Format("Got Cancel New Plate({0})", (int)slot));
            m_Instrument.CancelNewPlate((Instrument.Slots)slot);
        }
        public void ReserveVolumes(int EGChips, int ProbesChips, int EGWells, int ProbeWells, Slots slot)
        {
            m_Instrument.ReserveVolumes(EGChips, ProbesChips, EGWells, ProbeWells, (Instrument.Slots)slot);
        }
        public void UnreserveVolumes()
        {
            m_Instrument.UnreserveVolumes();
        }

        /// <summary>
        /// NOTE THIS IS A HARD CODED VALUE THAT MUST MATCH  ZENLERA.Application PROJECT
        /// </summary>
        /// <returns></returns>
        public uint GetMajorVersion()
        {
            // Must match the major version expected by the ZENLERA.Application project.
            return 2;
        }
        /// <summary>
        /// NOTE THIS IS A HARD CODED VALUE THAT MUST MATCH  ZENLERA.Application PROJECT
        /// </summary>
        /// <returns></returns>
        public uint GetMinorVersion()
        {
            // Must match the minor version expected by the ZENLERA.Application project.
            return 0;
        }
        /// <summary>
        /// Called by a client to subscribe to receive callbacks from Instrument.
        /// The connection is via the Callback contract defined in Constants.cs.
        /// 
        /// The callback is set to a private variable in this class.
        /// </summary>
        public void SubscribeToCallbacks()
        {
            s_CompositeLogger.LogMessage("Client Subscribed");
            // OperationContext.Current exists only while a WCF operation is running, so this must
            // be called by a client as a service operation. Any earlier channel is replaced
            // without being closed.
            m_Callback = OperationContext.Current.GetCallbackChannel<IInstrumentCallback>();
        }
        /// <summary>
        /// Unsubscribes the clients callbacks.
        /// </summary>
        public void UnsubscribeFromCallbacks()
        {
            s_CompositeLogger.LogMessage("Client Unsubscribed");
            // An open channel is closed gracefully; a faulted or otherwise non-open one is
            // aborted. In both cases the reference is cleared afterwards.
            if (IsCallbackOpen == true)
            {
                CloseCallback();
            }
            else
            {
                AbortCallback();
            }

            m_Callback = null;
        }

        #endregion

        #region IDisposable
        /// <summary>
        /// Once set, later Dispose calls do nothing.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// IDisposable implementation
        /// </summary> 
        /// <param name="disposing">flag indicating if the method is being called from a Dispose function or the finalizer</param> 
        private void Dispose(bool disposing)
        {
            // This makes it safe to call more than once
            if (!m_IsDisposed)
            {
                // Only the disposing path releases the instrument; with false, the method just
                // marks the instance as disposed.
                if (disposing)
                {
                    // Dispose of all unmanaged and managed objects here
                    try
                    {
                        if (m_Instrument != null)
                        {
                            // DisposeInstrument runs only when the cache says the instrument is
                            // not NotConnected; the instrument object itself is disposed in both
                            // cases.
                            if (m_LastInstrumentStatus != InstrumentStatus.NotConnected)
                                m_Instrument.DisposeInstrument();  // disconnect instrument
                            ((IDisposable)m_Instrument).Dispose();
                            m_Instrument = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failure is only logged. The flag below is still set, so a later
                        // Dispose does not try again.
                        s_CompositeLogger.LogMessage("ZENLERAInstrumentControlService.Dispose EXCEPTION:\n" + ex.ToString());
                    }
                }

                // Indicate that the instance has been disposed. 
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// This public method simply calls the Dispose(bool disposing) method. 
        /// </summary> 
        public override void Dispose()
        {
            Dispose(true);
        }
        #endregion

        #region Callbacks from API

        /// <summary>
        /// Callback from Instrument for Bottle Status Update.
        ///     Supports BottleTags == null.
        /// </summary>
        public override void BottlesChanged(Instrument.BottleTags bottleTags)
        {
            // Every relay below follows this pattern: it forwards only while the client channel is
            // open. Any exception, including one from the client channel, is logged and the client
            // is unsubscribed, so later callbacks are skipped until the client subscribes again.
            try
            {
                if (IsCallbackOpen)
                {
                    // The instrument's tag object is converted to the service's BottleTags before
                    // it is sent.
                    BottleTags btags = new BottleTags(bottleTags);
                    m_Callback.BottleUpdate(btags);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("BottlesChanged EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        public override void BottlesMisplaced(Instrument.BottleTags bottleTags)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    BottleTags btags = new BottleTags(bottleTags);
                    m_Callback.BottlesMisplaced(btags);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("BottlesMisplaced EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for DG status update.
        /// </summary>  
        public override void DGStatusUpdate(Instrument.DGStatus status)
        {
            // The cache is updated before the relay attempt, so GetDGStatus returns the new value
            // even with no client or a failed relay.
            m_LastDGStatus = status;

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.DGStatusUpdate(m_LastDGStatus);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("DGStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// callback from instrument API for door status change
        /// </summary>
        /// <param name="status"></param>
        public override void DoorStatusUpdate(Instrument.DoorStatus status)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    // Door status is not cached; it is only passed through to the client.
                    m_Callback.DoorStatusUpdate(status);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("DoorStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for DR status update.
        /// </summary>  
        public override void DRStatusUpdate(Instrument.DRStatus status)
        {
            // Cached before relaying, so GetDRStatus reflects it whether or not a client is
            // subscribed.
            m_LastDRStatus = status;

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.DRStatusUpdate(m_LastDRStatus);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("DRStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for Handler status update.
        /// </summary>  
        public override void HandlerStatusUpdate(Instrument.HandlerStatus status)
        {
            // Cached before relaying, so GetHandlerStatus reflects it whether or not a client is
            // subscribed.
            m_LastHandlerStatus = status;

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.HandlerStatusUpdate(m_LastHandlerStatus);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("HandlerStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        /// <summary>
        /// Runs on the thread pool, so the error callback does not wait for the report to be
        /// written. The file name uses the local time as year-month-day_hour_minute_second with a
        /// .Service.log suffix, and it is placed in the application's logs folder. Failures are
        /// logged inside the task and never reach the caller.
        /// </summary>
        private void GenerateDrTcpUploadErrorReport()
        {
            Task.Run(() =>
            {
                try
                {
                    var networkDiagnosticsReportFolder = ApplicationSettingsSupport.Instance.LogsFolderName;
                    var filename = $"network_diags_{DateTime.Now:yyyy-MM-dd_HH_mm_ss}.Service.log";
                    NetworkDiagnosticsReport.GetAllStackTraces(Path.Combine(networkDiagnosticsReportFolder, filename));
                }
                catch (Exception ex)
                {
                    s_CompositeLogger.LogMessage($"GenerateDrTcpUploadErrorReport EXCEPTION:\n{ex}");
                }
            });
        }

        /// <summary>
        /// Callback from Instrument for Errors.
        /// </summary>  
        public override void InstrumentHadError(Instrument.InstrumentErrorType type, Instrument.InstrumentErrorCodes code)
        {
            // The type is cast to the service enum by numeric value, while the code is stored as
            // given.
            m_LastInstrumentErrorType = (InstrumentErrorType)type;
            m_LastInstrumentErrorCode = code;
            s_CompositeLogger.LogMessage("ZENLERA instrument had an error.  Type = " + type + ", Code = " + code);

            try
            {
                // Only this error code triggers the diagnostics report, and the report starts
                // before the relay, even when no client is subscribed.
                if (m_LastInstrumentErrorCode == InstrumentErrorCodes.DR_DETECTOR_IN_ERROR)
                {
                    GenerateDrTcpUploadErrorReport();
                }

                if (IsCallbackOpen)
                {
                    m_Callback.InstrumentHadError(m_LastInstrumentErrorType, m_LastInstrumentErrorCode);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("InstrumentHadError EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for Error Cleared.
        /// </summary>  
        public override void InstrumentClearedError(Instrument.InstrumentErrorCodes code)
        {
            // Both caches are reset whatever code is cleared. For example, after an error with
            // code A, a clear for code B still leaves type and code as Undefined.
            m_LastInstrumentErrorCode = InstrumentErrorCodes.Undefined;
            m_LastInstrumentErrorType = InstrumentErrorType.Undefined;
            s_CompositeLogger.LogMessage("ZENLERA instrument cleared an error.  Code = " + code);

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.InstrumentClearedError(code);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("InstrumentClearedError EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for Instrument status update.
        /// </summary> 
        public override void InstrumentStatusUpdate(Instrument.InstrumentStatus status)
        {
            // Updating this cache also changes how the Connect methods and Dispose behave, since
            // they test it against NotConnected.
            m_LastInstrumentStatus = (InstrumentStatus)status;

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.InstrumentStatusUpdate(m_LastInstrumentStatus);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("InstrumentStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for New Plate Inserted.
        /// </summary>  
        public override void NewPlateInserted(Instrument.Slots insertedSlot)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.NewPlateInserted((Slots)insertedSlot);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("NewPlateInserted EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for New Plate Scanned.
        /// </summary>  
        public override void NewPlateScanned(Instrument.BulkDataPlateRfidTag plateTag, Instrument.Slots assignedSlot)
        {
            try
            {
                // A scan with no assigned slot is dropped before the client check, so the client
                // never sees it.
                if (assignedSlot == Instrument.Slots.NONE)
                    return;

                if (IsCallbackOpen)
                {
                    // The tag is converted to the service's PlateRfidTag before it is sent.
                    PlateRfidTag plate = new PlateRfidTag(plateTag);
                    m_Callback.NewPlateScanned(plate, (Slots)assignedSlot);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("NewPlateScanned EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        /// <summary>
        /// Callback from Instrument for Plate Status.
        /// </summary>  
        public override void PlateStatusUpdate(Instrument.Slots slotNum, Instrument.PlateStatus state)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.PlateStatusUpdate((Slots)slotNum, (PlateStatus)state);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("PlateStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        public override void PowerButtonPushed()
        {
            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.PowerButtonPushed();
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("PowerButtonPushed EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for Priority Update.
        /// </summary>  
        public override void PriorityUpdate(Instrument.VectorInt priorityVector)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    // The instrument vector is copied into a List so it can be sent to the client.
                    List<int> pvec = new List<int>(priorityVector);
                    m_Callback.PriorityUpdate(pvec);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("PriorityUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for RFID Status update.
        /// </summary>  
        public override void RFIDStatusUpdate(Instrument.RFIDStatus status)
        {
            // Cached before relaying, so GetRFIDStatus reflects it whether or not a client is
            // subscribed.
            m_LastRFIDStatus = (RFIDStatus)status;

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.RFIDStatusUpdate(m_LastRFIDStatus);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("RFIDStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for changed Slot Status.
        /// </summary>  
        public override void SlotStatusChanged(Instrument.Slots slot, Instrument.SlotLifecycleStatus status)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.SlotStatusUpdate((Slots)slot, (SlotLifecycleStatus)status);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("SlotStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for TC Readback.
        /// </summary>  
        public override void TcReadbackUpdate(float time, float sampletemp, float LidTemp, float load, float encoder, ushort evnum, ushort step, ushort cycle)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    // All readback values are passed through unchanged and are not cached.
                    m_Callback.TcReadbackUpdate(time, sampletemp, LidTemp, load, encoder, evnum, step, cycle);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("TcReadbackUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        /// <summary>
        /// Callback from Instrument for TC status update.
        /// </summary>  
        public override void TCStatusUpdate(Instrument.TCStatus status)
        {
            // Cached before relaying, so GetTcStatus reflects it whether or not a client is
            // subscribed.
            m_LastTCStatus = (TCStatus)status;

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.TCStatusUpdate(m_LastTCStatus);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("TCStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        /// <summary>
        /// Callback from Instrument for Bottle Volume Update.
        ///     Supports BottleVolume == null.
        /// </summary>
        public override void VolumeChanged(Instrument.BottleVolumes bottleVolumes)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    // The instrument's volumes object is converted to the service's BottleVolumes
                    // before it is sent.
                    BottleVolumes bvol = new BottleVolumes(bottleVolumes);
                    m_Callback.BottleVolumeUpdate(bvol);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("VolumeChanged EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        public override async void WellStatusChanged(Instrument.Slots slot, byte wellnum, Instrument.WellStatus wellStatus)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    // The slot and well status are cast by numeric value; the well number is
                    // passed unchanged.
                    m_Callback.WellStatusUpdate((Slots)slot, wellnum, (WellStatus)wellStatus);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("WellStatusUpdate EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        public override void PlateTimingStatusUpdate(Instrument.Slots slot, int remainingSeconds)    
        {
            try
            {
                if (IsCallbackOpen)
                {
                    // The remaining-seconds count is passed through as given and is not cached.
                    m_Callback.PlateTimingStatusUpdate((Slots)slot, remainingSeconds);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("VolumeChanged EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }

        }

        public override void NewPlateSlotAvailability(Instrument.SlotAvailability availability)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.NewPlateSlotAvailability((SlotAvailability)availability);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("NewPlateSlotAvailability EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        public override void SlotStatusSummary(Instrument.VectorSlotStatus slotStatusVector)
        {
            // The array stays null when the vector is null or empty, so the client receives null
            // rather than an empty array. A vector with three entries becomes a three-element
            // array in the same order.
            SlotLifecycleStatus[] slotStatusArray = null;
            if (slotStatusVector != null)
            {
                int count = slotStatusVector.Count;
                if (count > 0)
                {
                    slotStatusArray = new SlotLifecycleStatus[slotStatusVector.Count];
                    for (int i = 0; i < count; ++i)
                    {
                        slotStatusArray[i] = (SlotLifecycleStatus)slotStatusVector[i];
                    }
                }
            }
            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.SlotStatusSummary(slotStatusArray);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("SlotStatusSummary EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        public override void CurrentCalInfo(Instrument.VectorByte buffer, ushort buffersize)
        {
            // Copies the first buffersize bytes out of the instrument vector into a new array. A
            // size of zero sends null to the client.
            byte[] retBuffer = null;
            if (buffersize > 0)
            {
                s_CompositeLogger.LogMessage(string.Format("ZENLERAInstrumentControlService.GetCalInfo: m_Instrument.GetCalInfo returned retSize = {0}", buffersize));
                retBuffer = new byte[buffersize];
                for (int i = 0; i < buffersize; i++)
                    retBuffer[i] = buffer[i];
            }

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.CurrentCalInfo(retBuffer);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("CurrentCalInfo EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        public override void ReserveVolumesConsumableStatus(Instrument.ConsumableStatus status)
        {
            try
            {
                if (IsCallbackOpen)
                {
                    // The instrument status is converted to the service's ConsumableStatus before
                    // it is sent.
                    ConsumableStatus consumableStatus = new ConsumableStatus(status);
                    m_Callback.ReserveVolumesConsumableStatus(consumableStatus);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("ReserveVolumesConsumableStatus EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }
        #endregion

        #region Called by Signal Processing

        /// <summary>
        /// Registered in the constructor as the signal-processing data-received callback. It logs
        /// the finished file path and forwards it to the client when one is subscribed.
        /// </summary>
        private void QLBFileIsReadyForProcessing(string qlb_file_fullpath)
        {
            s_CompositeLogger.LogMessage(String.Format("Done writing qlb_file:\n\t\"{0}\"", qlb_file_fullpath));

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.QLBFileIsReadyForProcessing(qlb_file_fullpath);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("ZENLERAInstrumentControlService.QLBFileReadyForProcessing EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        /// <summary>
        /// Registered in the constructor as the plate-done callback. It logs the folder path and
        /// forwards it to the client under the same unsubscribe-on-failure rule.
        /// </summary>
        private void PlateDoneFromSignalProcessing(string ripFolderPath)
        {
            s_CompositeLogger.LogMessage(String.Format("Done writing all QLB files for RIP folder:\n\t\"{0}\"", ripFolderPath));

            try
            {
                if (IsCallbackOpen)
                {
                    m_Callback.PlateDoneFromSignalProcessing(ripFolderPath);
                }
            }
            catch (Exception ex)
            {
                s_CompositeLogger.LogMessage("ZENLERAInstrumentControlService.PlateDoneFromSignalProcessing EXCEPTION:\n" + ex.ToString());
                UnsubscribeFromCallbacks();
            }
        }

        #endregion

        #region Simple UnhandledException Handler's handlers
        /// <summary>
        /// log the message when an unhandled exception occurred
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleUnhandledExceptionManager_OnExceptionOccurred(object sender, SimpleUnhandledExceptionHandler.ExceptionEventArgs e)
        {
            // Writes only the message carried by the event args to the composite logger.
            s_CompositeLogger.LogMessage(e.Message);
        }

        /// <summary>
        /// Unhandled WCF exception handler, log this to the log file!
        /// </summary>
        #region Nested type: InstrumentServiceUnhandledExceptionsHandler
        public class InstrumentServiceUnhandledExceptionsHandler : WCFUnhandledExceptionsHandler
        {
            /// <summary>
            /// Unhandled WCF exceptions are routed into SimpleUnhandledExceptionHandler, the same
            /// handler the constructor registers with.
            /// </summary>
            public override void LogError(Exception ex)
            {
                SimpleUnhandledExceptionHandler.HandleException(ex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Hosts the acquisition form that PrintMessage writes to. It never forces the UI, so the
        /// form stays hidden unless showUI is true.
        /// </summary>
        private class SignalProcessingFormHost : ServerWindowHost<ZENLERAAcquisitionForm>
        {
            #region Overrides of ServerWindowHost<ZENLERAAcquisitionForm>

            protected override ZENLERAAcquisitionForm CreateForm()
            {
                // Returns the shared singleton instead of creating a new form, so PrintMessage and
                // this host use the same form.
                return ZENLERAAcquisitionForm.Instance;
            }

            protected override void DecorateForm(ZENLERAAcquisitionForm form)
            {
                // Sets the label text before the form is shown or run hidden.
                form.LastWellLabel.Text = "Last Acquired -- Well: ";
            }

            protected override bool OverrideShowUI()
            {
                return false;
            }

            protected override void RegisterEvents(ZENLERAAcquisitionForm form)
            {
            }

            protected override bool ShowInTaskbar()
            {
                return true;
            }

            #endregion
        }

        /// <summary>
        /// Builds the Simulator view
        /// </summary>
        private class SimulatorviewFormHost : ServerWindowHost<ZENLERASimulatorViewForm>
        {
            #region member variables
            /// <summary>
            /// Both references are supplied by CreateSimulator; the simulator is passed to the view
            /// form when the form is created.
            /// </summary>
            private readonly ZENLERAInstrumentControlService _service;
            private readonly Simulator.InstrumentSimulator _sim;
            #endregion

            #region Constructor
            public SimulatorviewFormHost(ZENLERAInstrumentControlService service, Simulator.InstrumentSimulator sim)
            {
                _service = service;
                _sim = sim;
            }
            #endregion

            #region Members
            /// <summary>
            /// Uses Form, which stays null until the window thread has run CreateForm.
            /// </summary>
            public void InstrumentConnected()
            {
                Form.Enable();
            }
            public void InstrumentDisconnected()
            {
                Form.Disable();
            }
            #endregion

            #region  Overrides of ServerWindowHost<ZENLERASimulatorViewForm>

            protected override ZENLERASimulatorViewForm CreateForm()
            {
                // A new view form is created for each Run, bound to the simulator this host was
                // built with.
                return new ZENLERASimulatorViewForm(_sim);
            }

            protected override void DecorateForm(ZENLERASimulatorViewForm form)
            {

            }

            protected override void RegisterEvents(ZENLERASimulatorViewForm form)
            {

            }

            protected override bool OverrideShowUI()
            {
                // Forces the simulator window to be shown even when the service was started with
                // showUI false.
                return true;
            }

            protected override bool ShowInTaskbar()
            {
                return true;
            }
            #endregion

        }
    }
}
