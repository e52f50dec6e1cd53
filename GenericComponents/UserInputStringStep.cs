/*
 * Asks the operator for a line of text in a modal dialog, keeps the reply and the cancel state for
 * later reads, and cancels the step when the dialog reports cancellation.
 */
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class UserInputStringStep : IStep
    {
       public const string StepDescription = "User Input String";
       private      bool   _wasCancelled;
       private      string _myOutput = "";
       private      string _userPrompt = "";
    
       public UserInputStringStep( string userPrompt)
       {
            _userPrompt = userPrompt;
       }

       public string GetOutput()
       {
          return _myOutput;
       }

       public bool WasCancelled()
       {
          return _wasCancelled;
       }
       
       public Task Execute()
       {
            InputDialog prompt = new InputDialog(_userPrompt, "", "");
            prompt.ShowDialog();

            // The response is stored before the cancel check, so GetOutput returns whatever the
            // dialog held even after a cancel.
            _myOutput   = prompt.Response;
            _wasCancelled = prompt.WasCancelled.Value;

            if (_wasCancelled)
            {
                throw new StepCanceledException("UserInputDoubleStep");
            }

            return Task.FromResult(0);
       
       }
    }
}
