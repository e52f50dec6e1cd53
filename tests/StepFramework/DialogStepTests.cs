/*
 * Drives each generic operator-dialog step inside the demo step set. A background task waits for
 * the matching form and answers it as an operator would, while the engine run blocks the test
 * thread until the engine reports that it stopped; the resulting step states are then compared.
 * The demo set's own five steps come first in every state list, so the assertions skip them and
 * look only at the added steps. Values that are typed in or chosen are checked by wiring a
 * comparison step to the dialog step's output.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GenericComponents;
using StepSequencing;
using Xunit;
using static StepSequencing.Sequence;

namespace Tests.StepFramework
{
    /// <summary>
    /// The operator dialogs of the generic steps, run in a step set under Xvfb and answered here.
    /// </summary>
    public class DialogStepTests
    {
        /// <summary>
        /// Runs the set with the dialog answered by answer, then returns the step states.
        /// </summary>
        private static string[] RunAnswered(StepSetRun run, SetNode set, Func<Form, bool> match, Action<Form> answer)
        {
            run.SaveAndLoad(set);
            // The answer task starts before Execute because Execute blocks until the run stops,
            // and the dialog only opens during the run.
            var answered = Task.Run(() => StepSetRun.Answer(match, answer));
            run.Execute(false);
            // Wait rethrows, wrapped, the timeout from Answer, so a dialog that never opened fails
            // the test.
            answered.Wait();
            return run.StepStates();
        }

        /// <summary>
        /// Builds a compare-text step named "check" that reads the given output of source and
        /// expects value. It is not added to any set; callers pass it to DemoSet.
        /// </summary>
        private static StepNode CompareText(StepNode source, string output, string value)
        {
            var compare = StepSetRun.Step<CompareTextStepFactory.CompareTextStepPrototype>(CompareTextStep.StepDescription, "check", p => p.Value = value);
            StepSetRun.Map(compare, "Input string", source, output);
            return compare;
        }

        [Fact]
        public void UserInputStringPassesTheTypedTextOnAndCancelStopsTheRun()
        {
            using (var run = new StepSetRun())
            {
                var input = StepSetRun.Step<UserInputStringStepFactory.UserInputStringStepPrototype>(UserInputStringStep.StepDescription, "input", p => p.UserPrompt = "Serial?");
                // A value of 42 keeps the demo set's own comparison passing, so only the added
                // steps can change the outcome.
                var set = StepSetRun.DemoSet(42, input, CompareText(input, "Output Value", "SN-7"));

                var states = RunAnswered(run, set, f => f is InputDialog, f =>
                {
                    f.Controls.Find("txtResponse", true)[0].Text = "SN-7";
                    StepSetRun.Click(f, "btnOk");
                });
                // Typing "SN-7" flows through "Output Value" into the check, and both added steps
                // succeed.
                Assert.Equal(new[] { "input:Succeeded", "check:Succeeded" }, states.Skip(5));

                // The same set is run again, so the earlier states are cleared first; RunAnswered
                // saves and loads the set again anyway.
                run.Engine.ClearStates();
                states = RunAnswered(run, set, f => f is InputDialog, f => StepSetRun.Click(f, "btnCancel"));
                // Cancel faults the input step and the run stops before the check. The empty
                // Prompts queue shows that no continue-after-error question was raised for the
                // cancellation.
                Assert.Equal(new[] { "input:Faulted", "check:NotExecuted" }, states.Skip(5));
                Assert.Empty(run.Prompts);
            }
        }

        [Fact]
        public void DelayEndsByItselfOrIsCancelledByTheOperator()
        {
            using (var run = new StepSetRun())
            {
                // At 300 ms the delay ends without any operator action, so no answer task is
                // needed.
                var delay = StepSetRun.Step<DelayStepFactory.DelayStepStepPrototype>(DelayStep.StepDescription, "delay", p => p.DelayTimeMs = 300);
                run.SaveAndLoad(StepSetRun.DemoSet(42, delay));
                run.Execute(false);
                Assert.Equal("delay:Succeeded", run.StepStates().Last());

                var longDelay = StepSetRun.Step<DelayStepFactory.DelayStepStepPrototype>(DelayStep.StepDescription, "delay", p => p.DelayTimeMs = 60000);
                var after = StepSetRun.Step<object>(ConstantValueStep.StepDescription, "after");
                // A 60 s delay would outlast Execute's 30 s wait, so only cancelling the progress
                // dialog lets the run stop in time. The fault leaves "after" unexecuted.
                var states = RunAnswered(run, StepSetRun.DemoSet(42, longDelay, after), f => f is ProgressDialog, f => StepSetRun.Click(f, "btnCancel"));
                Assert.Equal(new[] { "delay:Faulted", "after:NotExecuted" }, states.Skip(5));
            }
        }

        [Fact]
        public void CheckAndChangeHandsOnTheOperatorsNewValue()
        {
            using (var run = new StepSetRun())
            {
                var set = StepSetRun.DemoSet();
                // The second node of the demo set is the "constant" step, which holds 42.
                var constant = (StepNode)set.Skip(1).First();
                var change = StepSetRun.Step<CheckAndChangeStepFactory.CheckAndChangeStepPrototype>(CheckAndChangeStep.StepDescription, "change", p => p.ValueName = "Gain");
                StepSetRun.Map(change, "Input value", constant, "Floating point number");
                var compare = StepSetRun.Step<CompareNumberStepFactory.CompareNumberStepPrototype>(CompareNumberStep.StepDescription, "is 7", p =>
                {
                    p.Comparison = CompareNumberStep.Comparison.Equal;
                    p.Value = 7;
                });
                StepSetRun.Map(compare, "Input number", change, "Output value");
                set.AddNodeAtEnd(change);
                set.AddNodeAtEnd(compare);

                var states = RunAnswered(run, set, f => f is FormCheckAndChange, f =>
                {
                    // The dialog shows the incoming 42. The operator replaces it with 7, and the
                    // "is 7" comparison passes only if the step outputs the new value.
                    Assert.Equal("42", ((FormCheckAndChange)f).CurrentValue);
                    ((FormCheckAndChange)f).NewValue = "7";
                    StepSetRun.Click(f, "btnOk");
                });
                Assert.Equal(new[] { "change:Succeeded", "is 7:Succeeded" }, states.Skip(5));
            }
        }

        [Fact]
        public void DisplayMessageQuestionFailsOnTheUnexpectedAnswer()
        {
            using (var run = new StepSetRun())
            {
                var question = StepSetRun.Step<DisplayMessageStepFactory.DisplayMessageStepPrototype>(DisplayMessageStep.StepDescription, "question", p =>
                {
                    p.MessageText = "Is the door closed?";
                    p.MessageBoxCaption = "Door check";
                    p.MessageBoxType = MessageBoxButtons.YesNo;
                    // Yes is the passing response, so answering No must fault the step.
                    p.PasingResponse = true;
                });
                // The message box is found by its caption. Click matches the button by its text
                // "No" once any ampersand is removed.
                var states = RunAnswered(run, StepSetRun.DemoSet(42, question), f => f.Text == "Door check", f => StepSetRun.Click(f, "No"));
                Assert.Equal("question:Faulted", states.Last());
                // The fault reaches the continue-after-error prompt exactly once, with a text
                // naming the negative response.
                Assert.Contains("unexpected negative response", run.Prompts.Single());
            }
        }

        [Fact]
        public void VisualInstructionsAndRunInformationDialogsOpenAndAreConfirmed()
        {
            using (var run = new StepSetRun())
            {
                var visual = StepSetRun.Step<VisualInstructionsStepFactory.VisualInstructionsStepPrototype>(VisualInstructionsStep.StepDescription, "visual", p => p.InstructionText = "Open the lid");
                var states = RunAnswered(run, StepSetRun.DemoSet(42, visual), f => f is VisualInstructionsDialog, f => StepSetRun.Click(f, "btnDone"));
                Assert.Equal("visual:Succeeded", states.Last());

                // This factory's description is read from a new factory instance rather than from
                // a StepDescription constant.
                var info = StepSetRun.Step<UserInputRunInfoStepFactory.UserInputRunInfoStepPrototype>(new UserInputRunInfoStepFactory().Description, "run info", p => p.SerialNumberPrefix = "DG");
                // With the prefix "DG", the entered serial "DG42" must come out unchanged on the
                // serial-number output for the check to pass.
                states = RunAnswered(run, StepSetRun.DemoSet(42, info, CompareText(info, "Output Value Serial Number", "DG42")), f => f is GenericUserInfoDialog, f =>
                {
                    f.Controls.Find("txtSerialNumber", true)[0].Text = "DG42";
                    StepSetRun.Click(f, "btnOk");
                });
                Assert.Equal(new[] { "run info:Succeeded", "check:Succeeded" }, states.Skip(5));
                // The step moves the report base directory to "<run folder>/DG42/Reports".
                // StepSetRun restores the previous path when it is disposed.
                Assert.Equal(System.IO.Path.Combine(run.Dir, "DG42", "Reports"), global::Dna2DLib.Utils.MTS_REPORT_BASE_DIR);
            }
        }
    }
}
