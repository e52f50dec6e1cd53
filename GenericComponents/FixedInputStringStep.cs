/*
 * Supplies a fixed string as a step output: Execute does no work and completes at once, and
 * GetOutput returns the text given to the constructor.
 */
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class FixedInputStringStep : IStep
    {
        public const string StepDescription = "Fixed Input String";
        private      string _fixedStr       = "";

       public FixedInputStringStep(string fixedStr)
       {
           _fixedStr = fixedStr;
       }

       public Task Execute()
       {
          return Task.FromResult(0);
       }

       public string GetOutput()
       {
          return _fixedStr;
       }
    }
}
