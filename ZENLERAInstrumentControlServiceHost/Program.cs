using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using NLog;

using PriviNor.ddPCR.DataDefinitions;

using ZENLERA.InstrumentControl.Service;
using ZENLERA.InstrumentControl.Simulator.Model;
using Instrument;

namespace ZENLERA.InstrumentControl.ServiceHost
{
    class Program
    {
        #region Console API
        // https://docs.microsoft.com/en-us/windows/console/getstdhandle

        #region Define Invalid Handle value as it appears in winbase.h

        // Deal with potential x86/x64 casting issue
        private static readonly IntPtr InvalidHandleValue = new IntPtr(-1);
        #endregion

        #region Import kernel32.dll API
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetConsoleWindow();

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern bool AllocConsole();

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern bool FreeConsole();

        [DllImport("User32.dll", SetLastError = false)]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern bool GetConsoleMode(IntPtr hWnd, out uint lpMode);

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern bool SetConsoleMode(IntPtr hWnd, uint dwMode);

        [DllImport("Kernel32.dll", SetLastError = false)]
        private static extern void SetStdHandle(StdHandle nStdHandle, IntPtr handle);

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CreateFile(string lpFileName, [MarshalAs(UnmanagedType.U4)] DesiredAccess dwDesiredAccess, [MarshalAs(UnmanagedType.U4)] FileShare dwShareMode, IntPtr lpSecurityAttributes, [MarshalAs(UnmanagedType.U4)] FileMode dwCreationDisposition, [MarshalAs(UnmanagedType.U4)] FileAttributes dwFlagsAndAttributes, IntPtr hTemplateFile);
        #endregion

        #region Handle enumerations
        #region DesiredAccess for CreateFile API W
        [Flags]
        enum DesiredAccess : uint
        {
            GenericRead = 0x80000000,
            GenericWrite = 0x40000000,
            GenericExecute = 0x20000000,
            GenericAll = 0x10000000
        }
        #endregion

        #region Handle Id
        /// <summary>
        /// Negative ids are the standard-handle codes expected by SetStdHandle.
        /// </summary>
        enum StdHandle : int
        {
            Input = -10,
            Output = -11,
            Error = -12
        }
        #endregion
        #endregion

        #region ConsoleModes
        [Flags]
        enum ConsoleModes : uint
        {
            ENABLE_PROCESSED_INPUT = 0x0001,
            ENABLE_LINE_INPUT = 0x0002,
            ENABLE_ECHO_INPUT = 0x0004,
            ENABLE_WINDOW_INPUT = 0x0008,
            ENABLE_MOUSE_INPUT = 0x0010,
            ENABLE_INSERT_MODE = 0x0020,
            ENABLE_QUICK_EDIT_MODE = 0x0040,
            ENABLE_EXTENDED_FLAGS = 0x0080,
            ENABLE_AUTO_POSITION = 0x0100,
            /// <summary>
            /// The *_OUTPUT values reuse the same bits as the input flags, because output modes
            /// apply to a screen buffer handle and input modes to an input handle; never mix the
            /// two in one mode value.
            /// </summary>
            ENABLE_PROCESSED_OUTPUT = 0x0001,
            ENABLE_WRAP_AT_EOL_OUTPUT = 0x0002,
            ENABLE_VIRTUAL_TERMINAL_PROCESSING = 0x0004,
            DISABLE_NEWLINE_AUTO_RETURN = 0x0008,
            ENABLE_LVB_GRID_WORLDWIDE = 0x0010,
        }
        #endregion
        #endregion

        #region ServiceHost icon
        private const int SW_SHOW = 5;
        #endregion

        #region member data
        static private System.ServiceModel.ServiceHost s_SelfHost = null;
        static private CompositeLogger s_Logger = null;
        private const string c_ZENLERAInstrumentControlTitle = "QX ONE Instrument Control ";
        #endregion

        #region Handle RESX for Windows CMD Window
        /// <summary>
        /// AllocConsole does NOT create anything through .resx so we need do it manually.
        /// Since the GUI part is missing, we are required to pick launcher icon and enable/disable console options.
        /// </summary>
        /// <returns></returns>
        static IntPtr GetConsoleStandardInput()
        {
            IntPtr consoleHandleInput = CreateFile("CONIN$", 
                                                    DesiredAccess.GenericRead | DesiredAccess.GenericWrite, 
                                                    FileShare.ReadWrite, 
                                                    IntPtr.Zero, 
                                                    FileMode.Open, 
                                                    FileAttributes.Normal, 
                                                    IntPtr.Zero);

            // CreateFile reports failure as INVALID_HANDLE_VALUE (-1), not zero, so the comparison
            // is with the IntPtr(-1) built above, which matches on both x86 and x64.
            // Win32Exception picks up the last error because SetLastError is true.
            if (consoleHandleInput == InvalidHandleValue)
            {
                throw new Win32Exception();
            }

            return consoleHandleInput;
        }

        /// <summary>
        /// AllocConsole does NOT create anything through .resx so we need do it manually.
        /// Create handle for output window to handle Windows CMD interactions.
        /// </summary>
        /// <returns></returns>
        static IntPtr GetConsoleStandardOutput()
        {
            IntPtr consoleHandleOutput = CreateFile("CONOUT$", 
                                                    DesiredAccess.GenericWrite, 
                                                    FileShare.ReadWrite, 
                                                    IntPtr.Zero, 
                                                    FileMode.Open, 
                                                    FileAttributes.Normal, 
                                                    IntPtr.Zero);
            if (consoleHandleOutput == InvalidHandleValue)
            {
                throw new Win32Exception();
            }

            return consoleHandleOutput;
        }
        #endregion

        [STAThread]
        static void Main(string[] args)
        {
            bool enableSimulation = false;
            bool enableDebugMode = false;
            bool cmdWindowExists = false;

            try
            {
                Process zenleraProcess = Process.GetCurrentProcess();
                zenleraProcess.PriorityClass = ProcessPriorityClass.AboveNormal;

                #region Parse command line arguments
                if (args != null && args.Length > 0)
                {
                    // Matching is by substring, not whole argument: any argument containing "-s"
                    // (for example "--sim" or "-settings") turns simulation on. Both flags can be
                    // set together, and arguments are compared in lower case.
                    if (args.Any(a => a.ToLower().Contains("-s")) == true)
                    {
                        enableSimulation = true;
                    }

                    // Same substring rule as above: any argument containing "-u" turns on debug
                    // mode and the console window.
                    if (args.Any(a => a.ToLower().Contains("-u")) == true)
                    {
                        enableDebugMode = true;
                    }
                }
                #endregion

                #region Instrument Control branding and icon
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                string version = string.Format("{0}.{1}", info.ProductMajorPart, info.ProductMinorPart);
                string appTitle = c_ZENLERAInstrumentControlTitle + version;

                // The console window calls are Win32 only; elsewhere the process keeps its terminal.
                if (enableDebugMode == true && Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    #region Handle cmd window ICON
                    IntPtr handle = GetConsoleWindow();

                    // A zero handle means the process has no console (it runs as a Windows
                    // application), so one is allocated here; cmdWindowExists records that this
                    // process owns it, so it is released in the finally block.
                    if (handle == IntPtr.Zero)
                    {
                        AllocConsole();

                        cmdWindowExists = true;

                        handle = GetConsoleWindow();
                    }

                    // displays console window to the user
                    ShowWindow(handle, SW_SHOW);
                    #endregion

                    #region Allocate console resources and configure CMD handlers
                    System.Console.Title = appTitle;

                    // CMD window manages window of type Console, therefore it's always non-empty
                    IntPtr consoleHandleInput = GetConsoleStandardInput();
                    SetStdHandle(StdHandle.Input, consoleHandleInput);
                    SetStdHandle(StdHandle.Output, GetConsoleStandardOutput());

                    if (GetConsoleMode(consoleHandleInput, out uint mode) == true)
                    {
                        // ENABLE_EXTENDED_FLAGS must be set for a change to ENABLE_QUICK_EDIT_MODE
                        // to take effect. Clearing quick edit stops a mouse selection in the
                        // window from pausing console output while the service is running.
                        mode = mode | (uint)(ConsoleModes.ENABLE_EXTENDED_FLAGS);
                        mode = mode & ~((uint)(ConsoleModes.ENABLE_QUICK_EDIT_MODE));

                        SetConsoleMode(consoleHandleInput, mode);
                    }
                    #endregion
                }
                #endregion

                #region Load App.config settings
                ApplicationSettingsParser applicationParser = ApplicationSettingsParser.Instance;
                // Any of three failures counts as unreadable settings: a non-success return code,
                // no settings data, or an empty DebugLogFileName, which the logging setup below
                // depends on.
                if (applicationParser.ReadData() != ReturnCodes.OPERATION_SUCCEEDED ||
                    applicationParser.AppSettingsData == null ||
                    string.IsNullOrEmpty(applicationParser.AppSettingsData.DebugLogFileName) == true)
                {
                    #region Handle unexpected error
                    string shutdownMessage = $"Problem:\n" +
                    $"    There was an error reading the settings file.\n" +
                    $"    The {appTitle} software will now shutdown.\n\n" +
                    $"Remedy:\n" +
                    $"    Repair or re-install your QX ONE software and retry.\n" +
                    $"    If the problem persists, contact Vendorco technical support for help.";

                    IntPtr mainWindow = Process.GetCurrentProcess().MainWindowHandle;
                    // A zero main window handle means no visible window, for example when debug
                    // mode is off; the message box is then shown without an owner.
                    if (mainWindow != (IntPtr)0)
                    {
                        NativeWindow nativeWindow = new NativeWindow();
                        nativeWindow.AssignHandle(mainWindow);

                        MessageBox.Show(nativeWindow, shutdownMessage, appTitle);
                    }
                    else
                    {
                        MessageBox.Show(shutdownMessage, appTitle);
                    }
                    #endregion

                    // Returning here still runs the finally block; s_SelfHost is still null, so
                    // only the console is released.
                    return;
                }
                #endregion

                #region Initialize App logger -- writes to Debugger Output
                ZENLERA.InstrumentControl.Service.LogCallback logSink = new ZENLERA.InstrumentControl.Service.LogCallback();

                // Only the console logger depends on enableDebugMode; the NLog logger logs at INFO
                // level and up, and it shares logSink with the service created below.
                s_Logger = new CompositeLogger(new ConsoleLogger(enableDebugMode),
                                               new NLogLogger((Instrument.LogCallback)logSink, Instrument.LogLevel.INFO));
                s_Logger.LogMessage(c_ZENLERAInstrumentControlTitle + info.ProductVersion);

                // Populate NLog configuration w/correct information
                string debugLogPathName = applicationParser.AppSettingsData.LogsFolderName;
                // These entries fill NLog configuration variables; ReconfigExistingLoggers applies
                // the new folder and file name to loggers that already exist. The extension is
                // removed from the file name, so "events.log" becomes "events".
                LogManager.Configuration.Variables["logDirectory"] = debugLogPathName;

                string debugLogFileName = Path.GetFileNameWithoutExtension(
                                            applicationParser.AppSettingsData.DebugLogFileName);

                LogManager.Configuration.Variables["eventsLogFileName"] = debugLogFileName;
                LogManager.ReconfigExistingLoggers();
                #endregion

                #region Create WCF service
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Step 1 Create a URI to serve as the base address. The service is served over TCP on the
                // loopback address with the port from the settings (the named-pipe transport has no working
                // client under Mono).
                Uri baseAddress = new Uri(string.Format("net.tcp://127.0.0.1:{0}/ZENLERA/InstrumentControl",
                                                        applicationParser.AppSettingsData.InstrumentControlServicePort));

                // select what comes next in each endpoint URI
                string inprocessDescriptor = "Service";
                // Endpoint addresses are relative to baseAddress, which gives
                // .../InstrumentControl/Service.

                // Step 2 Create a ServiceHost instance
                s_SelfHost = new System.ServiceModel.ServiceHost(new ZENLERAInstrumentControlService(enableSimulation, enableDebugMode, s_Logger, logSink, debugLogPathName), baseAddress);
                // The TCP binding is created with no transport security. A five-minute send
                // timeout leaves time for long instrument replies before a send fails.
                NetTcpBinding tcpBinding = new NetTcpBinding(SecurityMode.None);
                // To send commands and recieve responses we use a particular URI and binding.
                tcpBinding.SendTimeout = TimeSpan.FromMinutes(5);
                // Step 3 Add a service endpoint.
                s_SelfHost.AddServiceEndpoint(typeof(IInstrumentControlService), tcpBinding, inprocessDescriptor);

                // Step 4 Metadata: no mex endpoint. A TCP mex endpoint cannot share the service's port,
                // and clients use the contract assembly (ZENLERA.InstrumentControl.Service) directly.
                // Step 5 Open the ServiceHost object to start listening for incoming requests.
                s_SelfHost.Open();

                Console.WriteLine("The service is ready.");
                Console.WriteLine();


                // Don't remove this. Allow the host to wait much much much longer for the logging to complete
                // otherwise the process is killed while logging. The host serves until the process is stopped
                // (waiting for the own process to exit returns at once under Mono).
                Thread.Sleep(Timeout.Infinite);

                #endregion
            }
            catch (System.ServiceModel.CommunicationException commException)
            {
                s_Logger?.LogMessage(commException.ToString());
                Console.WriteLine("ZENLERAInstrumentControlService.Main: A communication EXCEPTION:\n{0}", commException.ToString());
                if (s_SelfHost != null)
                {
                    // Abort rather than Close, because a host whose communication has failed may
                    // not shut down gracefully; the finally block then calls Close as well.
                    s_SelfHost.Abort();
                }

                return;
            }
            catch (Exception exception)
            {
                s_Logger?.LogMessage(exception.ToString());
                Console.WriteLine("ZENLERAInstrumentControlService.Main: EXCEPTION:\n{0}", exception.ToString());

                return;
            }
            finally
            {
                // Runs on every exit path, including the early return after the settings message
                // and the return after Abort; Close on a host that was never opened or was already
                // aborted may itself throw, and nothing here catches that.
                if (s_SelfHost != null)
                {
                    s_SelfHost.Close();
                }

                if (cmdWindowExists == true)
                {
                    FreeConsole();
                }
            }
        }
    }
}
