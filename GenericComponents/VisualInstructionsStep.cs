/*
 * Shows a modal dialog with a caption, instruction text and a sequence of images, and records
 * whether the operator finished it with Done; closing it any other way cancels the step.
 */
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class VisualInstructionsStep : IStep
    {
       public const string StepDescription = "Visual Instructions";
       private readonly string[] _imageFilenames;
       private      bool _result;
       private      string _caption = "";
       private      string _instructionText = "";


       public VisualInstructionsStep(string caption, string instructionText, params string[] imageFilenames)
       {
           _caption = caption;
           _instructionText = instructionText;
           // The array is kept as given and passed to a new dialog on each Execute; names of
           // missing files show no picture instead of failing.
           _imageFilenames = imageFilenames;

       }

       /// <summary>
       /// Reads true only after a run in which Done was pressed.
       /// </summary>
       public bool GetOutputResult()
       {  
           return _result;
       }
              
       public Task Execute()
       {
           VisualInstructionsDialog prompt = new VisualInstructionsDialog(_caption, _instructionText,
                _imageFilenames);
            prompt.ShowDialog();
            // The result is set before the cancel check, so the output reads false after a
            // cancelled run.
            _result = !prompt.WasCancelled();
            if (prompt.WasCancelled())
            {
                throw new StepCanceledException("UserInputDoubleStep");
            }
            return Task.FromResult(0);


       }
    }
}
