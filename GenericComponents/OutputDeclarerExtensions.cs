using System;
using StepInterfaces;

namespace GenericComponents
{
    /// <summary>
    /// The "main output" form of the output declarations used by some factories. The
    /// IOutputDeclarer of the step framework has no notion of a main output, so such an output is
    /// declared as a logged output.
    /// </summary>
    internal static class OutputDeclarerExtensions
    {
        public static void DeclareBoolOutput(this IOutputDeclarer declarer, Func<bool> func, string identifier, bool isMainOutput)
        {
            declarer.DeclareBoolOutput(func, identifier, true);
        }

        public static void DeclareStringOutput(this IOutputDeclarer declarer, Func<string> func, string identifier, bool isMainOutput)
        {
            declarer.DeclareStringOutput(func, identifier, true);
        }
    }
}
