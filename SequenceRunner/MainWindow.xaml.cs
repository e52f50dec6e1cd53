/*
 * Code-behind for the step-set runner window, which turns button clicks and context-menu commands
 * into calls on an ExecutionEngine and shows the engine's rendered tree as a flat list in
 * lvSequence. The constructor resolves the report and log folders from window resources and an
 * optional config.json, then creates the engine with this window as its IWindowsService, so engine
 * prompts appear as message boxes here. Engine events arrive through a subscription context from
 * the EventMediator and switch controls between idle and running states or scroll the list.
 * Loading a step set or results rebuilds the Sequence collection from the engine's RenderedRoot.
 * The engine's First and Last nodes are shared state: the execute handlers either clear them or
 * run within them.
 */
namespace SequenceRunner
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Input;
    using System.IO;
    using Microsoft.Win32;
    using SequenceEngine;
    using SequenceEngine.Events;
    using DotNet.Utils;
    using StepInterfaces;
    using System.Windows;
    using StepSequencing;
    using static StepSequencing.ResultsWriter;
    using static StepSequencing.RunStateSerialization;
    using static StepSequencing.Sequence;
    using static StepSequencing.Sequence.Deserialization;


    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IWindowsService
    {
        /// <summary>
        /// Flat list of node observers bound to lvSequence. OnRenderedSequenceChanged refills it,
        /// and the lookups in OnExecutionStateChanged and IndexOf search it by node.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RenderedNodeObserver> Sequence
        {
            get;private set;
        }

        public UserLevel User
        {
            get;set;
        }

        // ===============================================================================================

        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        // ===============================================================================================

        private readonly EventMediator _eventMediator;

        /// <summary>
        /// Created once in the constructor. Every run, stop, load and save command goes through
        /// this instance.
        /// </summary>
        private readonly ExecutionEngine _engine;

        /// <summary>
        /// Parsed config.json. It stays null when the file is absent, the role is not exactly
        /// "Manufacturing", or parsing throws, and the MTS_Output_Path override below is then
        /// skipped.
        /// </summary>
        private Dictionary<string, object> dict;


        // ===============================================================================================

        private string BASE_TITLE = DotNet.Utils.SystemExt.AssemblyInfoApi.GetNameShortVersionTextWithDate(null);

        private static bool _isDebugMode = false;

        /// <summary>
        /// Whether or not to ignore execution errors when they occur.  If this is true,
        /// the "Ignore Errors" checkbox will be checked.
        /// </summary>
        private bool _ignoreErrors = false;

        // ===============================================================================================


        public MainWindow()
        {
            _isDebugMode = true;

            // FindResource throws when a key is missing, so the window resources must define
            // checkPwd, reportPath, logPath and role for the constructor to finish.
            var pwdStr = FindResource("checkPwd").ToString();

            // The dialog is shown modally before the window content is built. An empty resource
            // value skips it.
            if (pwdStr != "")
            {
                StepSetRunner.UI.Password pwd = new StepSetRunner.UI.Password(pwdStr);
                pwd.ShowDialog();
            }

            // Must exist before any handler runs, because the rebuild and lookup code clears and
            // searches it without a null check.
            Sequence = new System.Collections.ObjectModel.ObservableCollection<RenderedNodeObserver>();

            InitializeComponent();

            _eventMediator = new EventMediator();

            // Handlers are registered before the engine is created, so they are in place before
            // the engine can raise anything. Engine events drive the enabled states and list
            // refreshes, and state changes drive scrolling.
            var ctx = _eventMediator.GetSynchronizedSubscriptionContext();

            ctx.Subscribe<IExecutionEngineEvents>(e =>
            {
                e.StepsToExecuteChanged += OnStepsToExecuteChanged;
                e.ExecutionStarted += OnExecutionStarted;
                e.ExecutionStopped += OnExecutionStopped;
            });

            ctx.Subscribe<IExecutionEvents>(e => e.ExecutionStateChanged += OnExecutionStateChanged);

            // The engine receives this window as its IWindowsService, so its messages,
            // confirmations and continue-after-error questions use the methods further down.
            _engine = new ExecutionEngine(this, _eventMediator);

            // Folder resolution order: the log folder starts as the default base plus Logs,
            // reportPath then replaces the base, logPath replaces the log folder, and config.json
            // can replace both. For example, reportPath "D:\Out" with an empty logPath gives base
            // D:\Out while the log folder stays under the original default base.
            Dna2DLib.Utils.MTS_LOG_BASE_DIR = Path.Combine(Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR, "Logs");

            // Trimming makes a whitespace-only resource count as empty, so it keeps the current
            // value.
            string dirStr = this.FindResource("reportPath").ToString().Trim();

            if (!string.IsNullOrEmpty(dirStr))
            {
                Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR = dirStr;
            }

            dirStr = this.FindResource("logPath").ToString().Trim();
            if (!string.IsNullOrEmpty(dirStr))
            {
                Dna2DLib.Utils.MTS_LOG_BASE_DIR = dirStr;
            }
            
            // "." resolves against the process's current directory, not the executable's folder,
            // so the file is found only when the working directory contains Config_File.
            string configFile = Path.Combine(".", "Config_File", "config.json");
            if (File.Exists(configFile))
            {
                string robotType = this.FindResource("role").ToString();
                // The comparison is case-sensitive, so only the exact role text "Manufacturing"
                // reads the config file.
                if (string.Compare(robotType, "Manufacturing") == 0)
                {
                    string json = File.ReadAllText(configFile);
                    try
                    {
                        // A parse failure is logged and shown, and dict stays null, so the
                        // override below does not apply.
                        dict = Formatting.JsonToDictionary(json);
                    }
                    catch (Exception ex)
                    {
                        string msg = string.Format("Exception is thrown because no path exists in the configuration file. ", ex.Message);
                        Logger.Error(msg, ex);
                        System.Windows.MessageBox.Show(msg);
                    }


                    // When present, this replaces the base folder and recomputes the log folder as
                    // base\Logs, which also discards any logPath resource value.
                    if (dict != null && dict.ContainsKey("MTS_Output_Path"))
                    {
                        Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR = dict["MTS_Output_Path"] as string;
                        
                        Dna2DLib.Utils.MTS_LOG_BASE_DIR = Path.Combine(Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR, "Logs");
                    }
                }
            }
            

            // Both folders are created if missing. If creation fails, the path is logged and
            // shown, and the constructor returns at once.
            if (!Directory.Exists(Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR))
            {
                try
                {
                    Directory.CreateDirectory(Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR);
                }
                catch(Exception ex)
                {
                    string msg;
                    msg = "Invalid Path! Cannot create directory with path: " + Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR;
                    Logger.Error(msg, ex);
                    System.Windows.MessageBox.Show(msg);
                    return;
                }
                
            }

            if (!Directory.Exists(Dna2DLib.Utils.MTS_LOG_BASE_DIR))
            {
                try
                {
                    Directory.CreateDirectory(Dna2DLib.Utils.MTS_LOG_BASE_DIR);
                }
                catch (Exception ex)
                {
                    string msg;
                    msg = "Invalid Path! Cannot create directory with path: " + Dna2DLib.Utils.MTS_LOG_BASE_DIR;
                    Logger.Error(msg, ex);
                    System.Windows.MessageBox.Show(msg);
                    return;
                }
            }

            // Starts in the idle state: load and execute controls are enabled, Stop is disabled
            // and the context menu is available.
            SetEnabledStates(false);

            // The title gets the loaded file name appended later by SetLoadedFilename.
            Title = BASE_TITLE;

        }



        // ===============================================================================================
        // Event Handlers
        // ===============================================================================================

        private void btnSaveResults_Click(object sender, RoutedEventArgs e)
        {
            // The dialog starts in the configured result folder. AddExtension appends .result when
            // the user types a name without it.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = GenericComponents.Properties.Settings.Default.ResultDirectory;
            sfd.AddExtension = true;
            sfd.Filter = @"*.result (Step Sequence Results)|*.result";
            var result = sfd.ShowDialog();
            // ShowDialog returns a nullable bool. Only an explicit true (OK) saves; cancel or
            // close does nothing.
            if (result.HasValue && result.Value)
            {
                try
                {
                    _engine.SaveResults(sfd.FileName);
                }
                catch (Exception ex)
                {
                    string msg = string.Format("Exception saving sequence results to '{0}': {1}", sfd.FileName, ex.Message);
                    Logger.Error(msg, ex);
                    MessageBox.Show(msg);
                }
            }
        }

        /// <summary>
        /// Loads saved results into the engine, then rebuilds the list from RenderedRoot so the
        /// restored states are displayed.
        /// </summary>
        private void btnLoadResults_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "*.result (Steps Sequence Results)|*.result";
            ofd.InitialDirectory = GenericComponents.Properties.Settings.Default.ResultDirectory;
            var result = ofd.ShowDialog();
            if (result.HasValue && result.Value)
            {
                try
                {
                    _engine.LoadResults(ofd.FileName);

                    OnRenderedSequenceChanged(_engine.RenderedRoot);
                }
                catch (SequenceMismatchException ex)
                {
                    string msg = "The selected results do not match the loaded sequence.Results Mismatch"; 
                    Logger.Error(msg, ex);
                    MessageBox.Show(msg);
                }
                catch (Exception ex)
                {
                    string msg = string.Format("Exception loading sequence results to '{0}': {1}", ofd.FileName, ex.Message);
                    Logger.Error(msg, ex);
                    MessageBox.Show(msg);
                }
            }
        }

        /// <summary>
        /// Loads a .stp step set for the role named in the "role" resource and starts browsing in a
        /// role-specific folder.
        /// </summary>
        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Reset();
            ofd.Filter = @"*.stp (Steps Sequence Definition)|*.stp";
            {
                var localUserLevel = (UserLevel)Enum.Parse(typeof(UserLevel), FindResource("role").ToString());
                string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The parent of the executable's own folder.
                string initDir = Path.Combine(Path.GetDirectoryName(exeDir), "StepSets");
                // Example: with the executable in C:\App\bin, Manufacturing starts in
                // C:\App\StepSets\Manufacturing and Service in C:\App\StepSets\Service. Any other
                // role starts in C:\App\StepSets.
                if (localUserLevel == UserLevel.Service)
                    initDir = Path.Combine(initDir, "Service");
                else if (localUserLevel == UserLevel.Manufacturing)
                    initDir = Path.Combine(initDir, "Manufacturing");

                ofd.InitialDirectory = initDir;
            }
            var result = ofd.ShowDialog();
            if (result.HasValue && result.Value)
            {
                try
                {
                    // The role is parsed again and passed to the engine with the file. A
                    // FormatException from this load is reported as a permission refusal for that
                    // role.
                    var localUserLevel = (UserLevel)Enum.Parse(typeof(UserLevel), FindResource("role").ToString());
                    _engine.LoadStepSet(ofd.FileName, localUserLevel);

                    // These run only after a successful load. On any failure, the previous list
                    // and title stay as they were.
                    OnRenderedSequenceChanged(_engine.RenderedRoot);
                    SetLoadedFilename(ofd.FileName);
                }
                catch (FormatException)
                {
                    MessageBox.Show("The " + FindResource("role").ToString() + " user does not have permision to load this step set.",
                                    "Permission denied",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Warning);
                }
                catch (DeserializeErrorsException ex)
                {
                    // Joins every error summary on its own line. For example, summaries "A" and
                    // "B" produce a header line, then A, then B.
                    string msg = "Error(s) occurred during loading of the sequence.\r\n" +
                        ex.Errors.Select(er => er.Summary).Aggregate((string sofar, string next) => sofar + "\r\n" + next);
                    Logger.Error(msg, ex);
                    MessageBox.Show(msg, "Load Error(s)", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (Exception ex)
                {
                    string msg = string.Format("Exception loading file '{0}': {1}\n\n{2}", ofd.FileName, ex.Message, ex);
                    Logger.Error(msg, ex);
                    MessageBox.Show(msg);
                }
            }
        }

        /// <summary>
        /// Runs the whole set: the First/Last range and previous states are cleared first. An
        /// indeterminate save checkbox (null) counts as checked.
        /// </summary>
        private void btnExecuteAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _engine.First = null;
                _engine.Last = null;
                _engine.ClearStates();
                _engine.ExecuteStepSet(cbSaveExecResults.IsChecked ?? true);
            }
            catch (Exception ex)
            {
                string msg = string.Format("Exception caught while executing sequence: {0}{1}{2}",
                    ex.Message,
                    Environment.NewLine,
                    ex.StackTrace);
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Keeps the current First/Last range and existing states, so the range chosen from the
        /// context menu limits this run.
        /// </summary>
        private void btnExecuteSelected_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _engine.ExecuteStepSet(cbSaveExecResults.IsChecked ?? true);
            }
            catch (Exception ex)
            {
                string msg = string.Format("Exception caught while executing sequence: {0}{1}{2}",
                    ex.Message,
                    Environment.NewLine,
                    ex.StackTrace);
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// With a row selected, states are cleared and the run starts at that node. Without a
        /// selection, it starts from the beginning. Last is always cleared, so the run goes to the
        /// end.
        /// </summary>
        private void ExecuteFromHere_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var obs = lvSequence.SelectedItem as RenderedNodeObserver;
                if (obs != null)
                {
                    _engine.ClearStates();
                    _engine.First = obs.Node;
                }
                else
                {
                    _engine.First = null;
                }
                _engine.Last = null;

                _engine.ExecuteStepSet(cbSaveExecResults.IsChecked ?? true);
            }
            catch (NoLogPathAvailableException ex)
            {
                string msg = "Unable to save the results because no log path was set by the step set.";
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
            catch (Exception ex)
            {
                string msg = string.Format("Exception caught while executing sequence: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Only marks the start of the range without running anything. The range takes effect on
        /// the next Execute Selected. With no selection, the start is cleared.
        /// </summary>
        private void FirstStepToExecute_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var obs = lvSequence.SelectedItem as RenderedNodeObserver;
                if (obs != null)
                {
                    _engine.First = obs.Node;
                }
                else
                {
                    _engine.First = null;
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format("Exception caught while setting first step to execute: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Same as FirstStepToExecute_Click, but for the range end.
        /// </summary>
        private void LastStepToExecute_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var obs = lvSequence.SelectedItem as RenderedNodeObserver;
                if (obs != null)
                {
                    _engine.Last = obs.Node;
                }
                else
                {
                    _engine.Last = null;
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format("Exception caught while setting last step to execute: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
        }

        private void ClearFirstLastStepsToExecute_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _engine.First = null;
                _engine.Last = null;
            }
            catch (Exception ex)
            {
                string msg = string.Format("Exception caught while clearing first and last steps to execute: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
        }

        private void ClearExecutionStates_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _engine.ClearStates();
            }
            catch (Exception ex)
            {
                string msg = string.Format("Exception caught while execution states: {0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element until it reaches a ListViewItem or the
        /// list itself. Reaching the list means empty space was clicked, so the selection is
        /// cleared and the row-specific menu entries are hidden.
        /// </summary>
        private void lvSequence_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = System.Windows.Media.VisualTreeHelper.GetParent(e.OriginalSource as DependencyObject);

            while ((dep as System.Windows.Controls.ListViewItem == null) && (dep != lvSequence))
            {
                dep = System.Windows.Media.VisualTreeHelper.GetParent(dep);
            }

            var visibility = System.Windows.Visibility.Visible;
            if (dep == lvSequence)
            {
                lvSequence.UnselectAll();
                visibility = System.Windows.Visibility.Collapsed;
            }

            cmExecuteFromHere.Visibility = visibility;
            cmFirstStepToExecute.Visibility = visibility;
            cmLastStepToExecute.Visibility = visibility;
        }

        private void cbIgnoreErrors_Checked(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable, and a null value counts as not ignoring errors.
            _ignoreErrors = (cbIgnoreErrors.IsChecked.HasValue && cbIgnoreErrors.IsChecked.Value);
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _engine.StopExecution();
            }
            catch (Exception ex)
            {
                string msg = string.Format(
                    "Exception caught while attempting to stop execution: {0}{1}{2}",
                    ex.Message,
                    Environment.NewLine,
                    ex.StackTrace);
                Logger.Error(msg, ex);
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Checked means "run", so selecting all clears BypassExecution on every observer.
        /// </summary>
        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllCheckedState(true);
        }

        private void btnDeselectAll_Click(object sender, RoutedEventArgs e)
        {
            SetAllCheckedState(false);
        }

        /// <summary>
        /// The button's Tag holds the row observer. A step row shows its step prototype's
        /// parameters and a context row shows its device context prototype's parameters, each in a
        /// modal window. Other Tag types open nothing.
        /// </summary>
        private void ViewParametersButton_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as System.Windows.Controls.Button;

            if (sender != null)
            {
                var stepNodeObserver = button.Tag as RenderedStepNodeObserver;
                if (stepNodeObserver != null)
                {
                    var stepProto = stepNodeObserver.StepNode.SourceNode.StepPrototype;
                    var paramWindow = new ParametersWindow();
                    paramWindow.SetParameters(stepProto);
                    paramWindow.ShowDialog();
                }

                var contextNodeObserver = button.Tag as RenderedContextNodeObserver;
                if (contextNodeObserver != null)
                {
                    var contextProto = contextNodeObserver.ContextNode.SourceNode.DeviceContextPrototype;
                    var paramWindow = new ParametersWindow();
                    paramWindow.SetParameters(contextProto);
                    paramWindow.ShowDialog();
                }
            }
        }

        // ===============================================================================================
        // Event Handlers - IExecutionEngineEvents
        // ===============================================================================================

        private void OnExecutionStateChanged(RenderedSequenceNode node)
        {
            // Finds the row whose Node is the changed node and scrolls it into view, so the list
            // follows execution. Nodes without a row are ignored.
            var obs = Sequence.Where(rsn => rsn.Node == node).FirstOrDefault();
            if (obs != null)
            {
                lvSequence.ScrollIntoView(obs);
            }
        }

        /// <summary>
        /// The list is detached while the collection is cleared and refilled, so the view does not
        /// react to each Clear and Add change. Then it is reattached.
        /// </summary>
        private void OnRenderedSequenceChanged(RenderedSetNode sequence)
        {
            lvSequence.ItemsSource = null;
            Sequence.Clear();

            // The traveller walks the rendered tree from the given root and returns the flattened
            // observers in the order they are added to the list.
            UnrollSequenceTraveller traveller = new UnrollSequenceTraveller(_engine);
            sequence.Travel(traveller);
            foreach (var item in traveller.GetResult())
            {
                Sequence.Add(item);
            }

            lvSequence.ItemsSource = Sequence;
        }

        /// <summary>
        /// Resetting each observer's bindings refreshes rows whose execution range or bypass
        /// display may have changed.
        /// </summary>
        private void OnStepsToExecuteChanged()
        {
            foreach (var item in this.Sequence)
            {
                item.ResetBindings();
            }
        }

        private void OnExecutionStarted()
        {
            SetEnabledStates(true);
        }

        private void OnExecutionStopped()
        {
            SetEnabledStates(false);
        }

        // ===============================================================================================
        // IWindowsService interface methods
        // ===============================================================================================

        public void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK);
        }

        /// <summary>
        /// Returns true only for Yes.
        /// </summary>
        public bool RequestConfirmation(string message, string caption)
        {
            MessageBoxResult result = MessageBox.Show(message, caption, MessageBoxButton.YesNo);
            return (result == MessageBoxResult.Yes);
        }

        /// <summary>
        /// Yes maps to true and No to false. Cancel, or any other result, maps to null, so callers
        /// can tell "abort" from "no".
        /// </summary>
        public bool? RequestConfirmation(string message, string caption, bool allowCancel)
        {
            MessageBoxButton buttons = allowCancel ? MessageBoxButton.YesNoCancel : MessageBoxButton.YesNo;
            var res = MessageBox.Show(message, caption, buttons);

            bool? result = null;
            if (res == MessageBoxResult.Yes) result = true;
            else if (res == MessageBoxResult.No) result = false;

            return result;
        }

        /// <summary>
        /// When Ignore Errors is checked, it returns true without asking, so execution continues
        /// past every error.
        /// </summary>
        public bool RequestContinueConfirmationAfterError(string errorMessage, string caption)
        {
            if (!_ignoreErrors)
            {
                string continueMsg = errorMessage + "\r\n\r\nWould you like to continue?";
                MessageBoxResult result = MessageBox.Show(continueMsg, caption, MessageBoxButton.YesNo);
                return (result == MessageBoxResult.Yes);
            }
            else
            {
                return true;
            }
        }

        // ===============================================================================================
        // Helper methods
        // ===============================================================================================

        private int IndexOf(RenderedSequenceNode node)
        {
            int result = -1;

            if (node != null)
            {
                var obs = Sequence.Where(rsn => rsn.Node == node).FirstOrDefault();
                if (obs != null)
                {
                    result = Sequence.IndexOf(obs);
                }
            }

            return result;
        }

        /// <summary>
        /// During a run, everything that loads, saves or starts execution is disabled, and only
        /// Stop is enabled. The context menu is also closed and hidden, so range commands cannot be
        /// used mid-run.
        /// </summary>
        private void SetEnabledStates(bool executionStarted)
        {
            btnExecute.IsEnabled = !executionStarted;
            btnExecuteSelected.IsEnabled = !executionStarted;
            btnSelectAll.IsEnabled = !executionStarted;
            btnDeselectAll.IsEnabled = !executionStarted;
            btnLoad.IsEnabled = !executionStarted;
            btnLoadResults.IsEnabled = !executionStarted;
            btnSaveResults.IsEnabled = !executionStarted;
            cbIgnoreErrors.IsEnabled = !executionStarted;
            cbSaveExecResults.IsEnabled = !executionStarted;
            btnStop.IsEnabled = executionStarted;
            contextMenuListView.IsOpen = false;
            contextMenuListView.Visibility = executionStarted ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Shows only the file name without its folder, both in the text box and after the base
        /// title. An empty name clears the text box but leaves the title unchanged.
        /// </summary>
        private void SetLoadedFilename(string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                FileInfo info = new FileInfo(filename);
                txtLoadedFilename.Text = info.Name;
                Title = BASE_TITLE + " - " + info.Name;
            }
            else
            {
                txtLoadedFilename.Text = string.Empty;
            }
        }

        /// <summary>
        /// Iterates the list view's items and skips anything that is not an observer. check true
        /// sets BypassExecution to false, so those steps run.
        /// </summary>
        private void SetAllCheckedState(bool check)
        {
            foreach (var item in lvSequence.Items)
            {
                var obs = item as RenderedNodeObserver;
                if (obs != null)
                {
                    obs.BypassExecution = !check;
                }
            }
        }
    }
}
