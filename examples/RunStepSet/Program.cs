/*
 * Runs a step-set file from the console. Main points the static Dna2DLib.Utils report and log
 * folders at RESULTS_DIR, subscribes to the EventMediator's execution events, loads the file into
 * an ExecutionEngine for the given user level and starts it. The ExecutionStopped handler sets a
 * ManualResetEventSlim, which Main waits on before saving the results and listing every file under
 * RESULTS_DIR. The exit code is 0 for a clean run or a written demo, 1 for a refused user level or
 * a faulted step anywhere in the rendered tree, and 2 for a missing argument.
 * ConsoleWindowsService answers the engine's messages and questions on the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using GenericComponents;
using SequenceEngine;
using SequenceEngine.Events;
using StepSequencing;
using static StepSequencing.Sequence;

[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]

namespace RunStepSet
{
    /// <summary>
    /// Runs a step set the way SequenceRunner does, on the console:
    ///   RunStepSet.exe STEPSET.stp [RESULTS_DIR] [Manufacturing|Service|Engineering]
    ///   RunStepSet.exe --demo STEPSET.stp      (writes a small demo step set first)
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // --demo is recognized only with exactly two arguments; with more it is taken as a
            // step-set path. The demo is saved at the Engineering user level.
            if (args.Length == 2 && args[0] == "--demo")
            {
                Save(MakeDemo(), args[1], UserLevel.Engineering);
                Console.WriteLine($"Demo step set written to {Path.GetFullPath(args[1])}");
                return 0;
            }
            if (args.Length < 1)
            {
                Console.WriteLine("usage: RunStepSet.exe STEPSET.stp [RESULTS_DIR] [Manufacturing|Service|Engineering] | --demo STEPSET.stp");
                return 2;
            }

            // As SequenceRunner's -rpt: results under RESULTS_DIR/Reports, logs under RESULTS_DIR/Logs.
            string baseDir = Path.GetFullPath(args.Length > 1 ? args[1] : "MTS");
            // These static paths are set before the engine exists. CreateDirectory also returns an
            // existing folder, and a missing RESULTS_DIR becomes MTS under the current directory.
            Dna2DLib.Utils.DEFAULT_MTS_BASE_DIR = baseDir;
            Dna2DLib.Utils.MTS_REPORT_BASE_DIR = Directory.CreateDirectory(Path.Combine(baseDir, "Reports")).FullName;
            Dna2DLib.Utils.MTS_LOG_BASE_DIR = Directory.CreateDirectory(Path.Combine(baseDir, "Logs")).FullName;
            // Enum.Parse is case-sensitive here and throws for an unknown level name, which ends
            // Main with an exception instead of an exit code.
            var user = args.Length > 2 ? (UserLevel)Enum.Parse(typeof(UserLevel), args[2]) : UserLevel.Engineering;

            var mediator = new EventMediator();
            // Only ExecutionStopped sets this event. Main blocks on it without a timeout, so a run
            // that never stops never returns.
            var stopped = new ManualResetEventSlim();
            var events = mediator.GetSubscriptionContext();
            events.Subscribe<IExecutionEvents>(e => e.ExecutionStateChanged += node =>
                Console.WriteLine($"  {node.SourceSequenceNode.Name,-45} {node.State}"));
            events.Subscribe<IExecutionEngineEvents>(e =>
            {
                e.ExecutionStarted += () => Console.WriteLine("Execution started");
                e.ExecutionStopped += () => { Console.WriteLine("Execution stopped"); stopped.Set(); };
            });

            var engine = new ExecutionEngine(new ConsoleWindowsService(), mediator);
            try
            {
                // Only FormatException is read as a refused user level; any other load error
                // leaves Main as an exception.
                engine.LoadStepSet(Path.GetFullPath(args[0]), user);
            }
            catch (FormatException)
            {
                // As SequenceRunner: the file's user level refuses this user.
                Console.WriteLine($"The {user} user does not have permission to load this step set.");
                return 1;
            }
            Console.WriteLine($"Loaded {engine.LastFileName}: {Sequence.RootFactories.Count} step factories available");
            engine.ExecuteStepSet(true);
            stopped.Wait();

            // The result file is named after the loaded file with .result added, inside the
            // Reports folder.
            string resultFile = Path.Combine(Dna2DLib.Utils.MTS_REPORT_BASE_DIR, engine.LastFileName + ".result");
            engine.SaveResults(resultFile);
            Console.WriteLine("Results:");
            foreach (var file in Directory.GetFiles(baseDir, "*", SearchOption.AllDirectories).OrderBy(f => f))
                Console.WriteLine("  " + file);
            // Faulted walks nested sets recursively, so one faulted step at any depth gives exit
            // code 1.
            return Faulted(engine.RenderedRoot) ? 1 : 0;
        }

        /// <summary>A step faulted anywhere under the set (a set or context keeps its own state).</summary>
        private static bool Faulted(RenderedSetNodeBase set) =>
            set.Children.Any(n => n.State == ExecutionState.Faulted || n is RenderedSetNodeBase child && Faulted(child));

        /// <summary>
        /// Log path, a constant compared with 42, then a set comparing a fixed text.
        /// </summary>
        private static SetNode MakeDemo()
        {
            // Single throws unless exactly one root factory has this exact description.
            StepNode New(string description) => CreateNewPrototype(RootFactories.Single(f => f.Description == description));

            var root = CreateNewSet();
            root.Name = "Demo";
            root.AddNodeAtEnd(New(CurrentDirectoryToLogPathStep.StepDescription));

            var constant = New(ConstantValueStep.StepDescription);
            ((ConstantValueStepFactory.ConstantValueStepPrototype)constant.StepPrototype).ConstantValue = 42;
            root.AddNodeAtEnd(constant);

            var compare = New(CompareNumberStep.StepDescription);
            var comparePrototype = (CompareNumberStepFactory.CompareNumberStepPrototype)compare.StepPrototype;
            comparePrototype.Comparison = CompareNumberStep.Comparison.Equal;
            comparePrototype.Value = 42;
            // The compare step reads the constant step's output, so its Equal 42 test holds only
            // when the 42 set above reaches it through this mapping.
            compare.InputsMapping["Input number"] = new InputMapping { Source = constant, OutputName = "Floating point number" };
            root.AddNodeAtEnd(compare);

            // Texts is a nested set added as the root's last child, pairing a fixed text with a
            // text compare against the same "PASS".
            var texts = CreateNewSet();
            texts.Name = "Texts";
            var text = New(FixedInputStringStep.StepDescription);
            ((FixedInputStringStepFactory.FixedInputStringStepPrototype)text.StepPrototype).FixedText = "PASS";
            texts.AddNodeAtEnd(text);
            var compareText = New(CompareTextStep.StepDescription);
            ((CompareTextStepFactory.CompareTextStepPrototype)compareText.StepPrototype).Value = "PASS";
            compareText.InputsMapping["Input string"] = new InputMapping { Source = text, OutputName = "Output Value" };
            texts.AddNodeAtEnd(compareText);
            root.AddNodeAtEnd(texts);
            return root;
        }

        /// <summary>
        /// SequenceRunner's message boxes, as console lines; a failed step asks whether to go on.
        /// </summary>
        private sealed class ConsoleWindowsService : IWindowsService
        {
            public void ShowMessage(string message, string caption) => Console.WriteLine($"[{caption}] {message}");

            public bool RequestConfirmation(string message, string caption) => RequestConfirmation(message, caption, false) == true;

            public bool? RequestConfirmation(string message, string caption, bool allowCancel)
            {
                Console.Write($"[{caption}] {message} (y/n) ");
                string answer = Console.ReadLine();
                // End of input gives null only when cancel is allowed. Otherwise true needs the
                // trimmed answer to start with y in either case, so "Yes" is true, and an empty
                // line or end of input is false.
                return answer == null && allowCancel ? (bool?)null : answer?.Trim().StartsWith("y", StringComparison.OrdinalIgnoreCase) == true;
            }

            /// <summary>
            /// Any answer other than one starting with y returns false here.
            /// </summary>
            public bool RequestContinueConfirmationAfterError(string errorMessage, string caption) =>
                RequestConfirmation(errorMessage + Environment.NewLine + "Would you like to continue?", caption);
        }
    }
}
