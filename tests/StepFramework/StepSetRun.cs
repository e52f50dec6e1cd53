using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using GenericComponents;
using SequenceEngine;
using SequenceEngine.Events;
using StepSequencing;
using Xunit;
using static StepSequencing.Sequence;

namespace Tests.StepFramework
{
    /// <summary>
    /// Runs step sets the way SequenceRunner does: an ExecutionEngine with an EventMediator and an
    /// IWindowsService that records what it is asked, results and logs in a temporary folder.
    /// </summary>
    internal sealed class StepSetRun : IWindowsService, IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "stepfw-" + Guid.NewGuid().ToString("N"));
        public readonly ExecutionEngine Engine;
        public readonly ConcurrentQueue<string> Prompts = new ConcurrentQueue<string>();
        public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
        public readonly ConcurrentQueue<string> StateEvents = new ConcurrentQueue<string>();
        public bool ContinueAfterError;

        private readonly EventMediator _mediator = new EventMediator();
        private readonly ISubscriptionContext _events;
        private readonly SemaphoreSlim _stopped = new SemaphoreSlim(0);

        /// <summary>
        /// A program's domain has an entry assembly (the results name its version); the test
        /// runner's domain has none, so an empty program is run in it once to become it.
        /// </summary>
        static StepSetRun()
        {
            if (Assembly.GetEntryAssembly() != null)
                return;
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "stepfw-host-" + Guid.NewGuid().ToString("N"))).FullName;
            var name = new AssemblyName("StepFrameworkTestHost") { Version = new Version(1, 0) };
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, dir);
            var type = assembly.DefineDynamicModule(name.Name, name.Name + ".exe").DefineType("Program");
            var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(int), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ldc_I4_0);
            main.GetILGenerator().Emit(OpCodes.Ret);
            type.CreateType();
            assembly.SetEntryPoint(main);
            assembly.Save(name.Name + ".exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, name.Name + ".exe"));
            Directory.Delete(dir, true);
        }

        private readonly string[] _paths = { global::Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR, global::Dna2DLib.Utils.MTS_REPORT_BASE_DIR, global::Dna2DLib.Utils.MTS_LOG_BASE_DIR };
        private readonly NLog.Layouts.Layout[] _logFiles = { LogTarget("file").FileName, LogTarget("exception").FileName };

        private static NLog.Targets.FileTarget LogTarget(string name) => DotNet.Utils.SystemExt.NLog.GetNLogTarget(name);

        public StepSetRun()
        {
            global::Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR = Dir;
            global::Dna2DLib.Utils.MTS_REPORT_BASE_DIR = Dir;
            global::Dna2DLib.Utils.MTS_LOG_BASE_DIR = Path.Combine(Dir, "Logs");
            _events = _mediator.GetSubscriptionContext();
            _events.Subscribe<IExecutionEvents>(e => e.ExecutionStateChanged += n => StateEvents.Enqueue(n.SourceSequenceNode.Name + ":" + n.State));
            _events.Subscribe<IExecutionEngineEvents>(e => e.ExecutionStopped += () => _stopped.Release());
            Engine = new ExecutionEngine(this, _mediator);
            Directory.CreateDirectory(Dir);
        }

        public string PathOf(string file) => Path.Combine(Dir, file);

        /// <summary>
        /// Saves the set as a .stp in the temporary folder and loads it into the engine.
        /// </summary>
        public void SaveAndLoad(SetNode set, string name = "demo")
        {
            Save(set, PathOf(name + ".stp"));
            Engine.LoadStepSet(PathOf(name + ".stp"));
        }

        /// <summary>
        /// One run, waited for until the engine reports it stopped.
        /// </summary>
        public void Execute(bool logResults = true)
        {
            Engine.ExecuteStepSet(logResults);
            Assert.True(_stopped.Wait(TimeSpan.FromSeconds(30)), "the run did not stop: " + string.Join(", ", StepStates()));
        }

        public RenderedSequenceNode Node(string name) => Flatten(Engine.RenderedRoot).First(n => n.SourceSequenceNode.Name == name);

        /// <summary>
        /// The steps' states in sequence order, as "name:state".
        /// </summary>
        public string[] StepStates() => Flatten(Engine.RenderedRoot).OfType<RenderedStepNode>().Select(n => n.SourceNode.Name + ":" + n.State).ToArray();

        private static IEnumerable<RenderedSequenceNode> Flatten(RenderedSetNodeBase set) =>
            set.Children.SelectMany(c => new[] { c }.Concat(c is RenderedSetNodeBase s ? Flatten(s) : Enumerable.Empty<RenderedSequenceNode>()));

        public void ShowMessage(string message, string caption) => Messages.Enqueue(caption + ": " + message);
        public bool RequestConfirmation(string message, string caption) => true;
        public bool? RequestConfirmation(string message, string caption, bool allowCancel) => true;
        public bool RequestContinueConfirmationAfterError(string errorMessage, string caption)
        {
            Prompts.Enqueue(caption + ": " + errorMessage);
            return ContinueAfterError;
        }

        public void Dispose()
        {
            _events.Dispose();
            _mediator.Dispose();
            Directory.Delete(Dir, true);
            global::Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR = _paths[0];
            global::Dna2DLib.Utils.MTS_REPORT_BASE_DIR = _paths[1];
            global::Dna2DLib.Utils.MTS_LOG_BASE_DIR = _paths[2];
            // The engine pointed the log files into the deleted folder: later logging goes back to the
            // configured files.
            LogTarget("file").FileName = _logFiles[0];
            LogTarget("exception").FileName = _logFiles[1];
            NLog.LogManager.ReconfigExistingLoggers();
        }

        /// <summary>
        /// A step of the generic factory with this description, named name, set up by configure.
        /// </summary>
        public static StepNode Step<TPrototype>(string description, string name, Action<TPrototype> configure = null)
        {
            var node = CreateNewPrototype(RootFactories.Single(f => f.Description == description));
            node.Name = name;
            configure?.Invoke((TPrototype)node.StepPrototype);
            return node;
        }

        public static void Map(StepNode target, string input, StepNode source, string output) =>
            target.InputsMapping[input] = new InputMapping { Source = source, OutputName = output };

        /// <summary>
        /// "log path", "constant" (value), "compare" (constant = 42), and a set "texts" with "text"
        /// ("PASS") and "compare text" (text = "PASS"). More steps can follow in the set.
        /// </summary>
        public static SetNode DemoSet(double value = 42, params StepNode[] more)
        {
            var root = CreateNewSet();
            root.Name = "Demo";
            root.AddNodeAtEnd(Step<object>(CurrentDirectoryToLogPathStep.StepDescription, "log path"));
            var constant = Step<ConstantValueStepFactory.ConstantValueStepPrototype>(ConstantValueStep.StepDescription, "constant", p => p.ConstantValue = value);
            root.AddNodeAtEnd(constant);
            var compare = Step<CompareNumberStepFactory.CompareNumberStepPrototype>(CompareNumberStep.StepDescription, "compare", p =>
            {
                p.Comparison = CompareNumberStep.Comparison.Equal;
                p.Value = 42;
            });
            Map(compare, "Input number", constant, "Floating point number");
            root.AddNodeAtEnd(compare);

            var texts = CreateNewSet();
            texts.Name = "texts";
            var text = Step<FixedInputStringStepFactory.FixedInputStringStepPrototype>(FixedInputStringStep.StepDescription, "text", p => p.FixedText = "PASS");
            texts.AddNodeAtEnd(text);
            var compareText = Step<CompareTextStepFactory.CompareTextStepPrototype>(CompareTextStep.StepDescription, "compare text", p => p.Value = "PASS");
            Map(compareText, "Input string", text, "Output Value");
            texts.AddNodeAtEnd(compareText);
            root.AddNodeAtEnd(texts);
            foreach (var step in more)
                root.AddNodeAtEnd(step);
            return root;
        }

        /// <summary>
        /// Waits for an open form that matches and runs answer on its thread (the operator's part).
        /// </summary>
        public static void Answer(Func<Form, bool> match, Action<Form> answer)
        {
            var until = DateTime.UtcNow.AddSeconds(20);
            while (DateTime.UtcNow < until)
            {
                var form = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.IsHandleCreated && f.Visible && match(f));
                if (form != null)
                {
                    Thread.Sleep(200);
                    form.Invoke(new Action(() => answer(form)));
                    return;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("no dialog opened");
        }

        public static void Click(Form form, string buttonText) =>
            AllControls(form).OfType<Button>().First(b => b.Name == buttonText || b.Text.Replace("&", "") == buttonText).PerformClick();

        public static IEnumerable<Control> AllControls(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }
}
