using System;
using System.IO;
using System.Windows;
using System.Windows.Markup;
using System.Globalization;
using GalaSoft.MvvmLight.Threading;
using DevExpress.Xpf.Core;
using PriviNor.ddPCR.Analysis.Model.DataFiles;
using PriviNor.ddPCR.Application.Model;
using PriviNor.ddPCR.UI.Views;
using PriviNor.ddPCR.UI.Views.DNA2Embedded;
using PriviNor.Shared;
using PriviNor.Shared.WPF.UI;
using PriviNor.ddPCR.DataDefinitions;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.VisualBasic.ApplicationServices;

namespace PriviNor.ddPCR.Applications.ZENLERASoftware.UI
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
            // The default Language of every FrameworkElement is set to the current culture, so
            // bindings format numbers and dates locally. This must run before any element is
            // created, since metadata overrides fail after the type is in use.
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.Name)));

            ApplicationThemeHelper.ApplicationThemeName = "DXStyle";
            base.OnStartup(e);
        }
        void AppStartup(object sender, System.Windows.StartupEventArgs e)
        {
            //Initialize MVVM Light SimpleIOC and DispatcherHelper layers.
            GalaSoft.MvvmLight.Threading.DispatcherHelper.Initialize();

            // The data-file accessor is registered before the main window starts, so file handling
            // is available from the first load.
            SingletonBase<AppDataFileAccessor>.Instance.RegisterDataFileAccessor(new AppDataFileManager<ZenleRaStandardAppDataFileManager>(ApplicationSettingsSupport.Instance));

            //NOTE:  PLEASE DO NOT CHANGE THESE LINES!
            new DNA2EmbeddedAppStartUtils(Current, e);
        }

        void AppExit(object sender, ExitEventArgs e)
        {
            // If the resource is missing or empty, a fixed English text is used so the shutdown
            // log line is never blank.
            string appExitMessage = Utils.GetResourceString("ApplicationShutdown", string.Empty);
            if(string.IsNullOrEmpty(appExitMessage))
                appExitMessage = "Application shutdown";
            SystemDebugLogLogger.LogMessage(string.Format("{0}. Exit Code = {1}", appExitMessage, e.ApplicationExitCode));
            SystemHistoryLogLogger.LogInfo(appExitMessage);
        }
    }

    /// <summary>                                                                                                                                                                                                                                       
    /// Acting as the entry point of the application                                                                                                                                                                                                    
    /// Allowing us to run the necessary code prior to instantiantion.                                                                                                                                                                                   
    /// Microsoft.VisualBasic.dll is required since we are referencing WindowFormsApplicationBase                                                                                                                                                       
    /// </summary>                                                                                                                                                                                                                                      
    public class EntryPoint
    {
        /// <summary>
        /// WPF needs a single-threaded apartment on the thread that runs the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            SingleInstanceController c = new SingleInstanceController();
            c.Run(args);
        }
    }

    /// <summary>
    /// This class WindowsFormsApplicationBase allows us to
    /// manage and respond as to what happens at startup and when a new instance is created.
    /// Microsoft.VisualBasic.dll is required here.
    /// </summary>
    public class SingleInstanceController : WindowsFormsApplicationBase
    {
        App m_app;
        /// <summary>
        /// Constructor
        /// </summary>
        public SingleInstanceController()
        {
            // A later launch hands its arguments to this process through OnStartupNextInstance and
            // then exits, so only one App is ever created.
            IsSingleInstance = true;
        }

        /// <summary>
        /// Called by framework, this will contain our logic for running our application.  In
        /// this case we create an App instance.
        /// </summary>
        /// <returns></returns>
        protected override bool OnStartup(Microsoft.VisualBasic.ApplicationServices.StartupEventArgs e)
        {
            m_app = new App();
            m_app.InitializeComponent();
            m_app.Run();
            // App.Run blocks until the WPF app exits. Returning false tells the base class not to
            // start its own Windows Forms message loop.
            return false;
        }

        /// <summary>
        /// In this example this method is called when someone try to create a new instance
        /// of the running App. The critical bit is that we want to by pass the App instance
        /// creation and control the action(s) ourselves by returning back to "True/False".
        /// All of the info we need during the StartupNextInstanceEventHandler is provided in
        /// the StartupNextInstanceEventArgs.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected override void OnStartupNextInstance(Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs eventArgs)
        {
            base.OnStartupNextInstance(eventArgs);

            //Upon second instance (i.e. e.Args has something in it), this persists and sends what the user intends to open in via GPSC->Qx1Standard->Qx1Analysis
            MainWindowDNA2Embedded window = m_app.MainWindow as MainWindowDNA2Embedded;

            // If the main window is not a MainWindowDNA2Embedded, or none exists yet, the second
            // launch is ignored and no file is opened.
            if (window == null)
                return;

            window.Activate();
            // Setting Topmost on and then off raises the window above others without leaving it
            // pinned on top.
            window.Topmost = true;
            window.Topmost = false;
            window.Focus();

            if (window.WindowState == WindowState.Minimized)
                window.WindowState = WindowState.Normal;

            //We are attempting to open the file in the current instance.
            if (eventArgs.CommandLine != null && eventArgs.CommandLine.Count > 0 && !string.IsNullOrWhiteSpace(eventArgs.CommandLine[0]) && eventArgs.CommandLine[0].StartsWith("-") == false && File.Exists(eventArgs.CommandLine[0]))
            {
                // The path is broadcast through the default messenger, so whichever view model is
                // registered for OpenFileFromExternalSource opens it. If nothing is registered,
                // the file is silently not opened.
                var message = new OpenFileFromExternalSource { FullPathToFileToOpen = eventArgs.CommandLine[0] };
                Messenger.Default.Send<OpenFileFromExternalSource>(message);
            }
        }
    }
}
