/*
 * Declares a three-state choice with the states None, True and False.
 */
using StepInterfaces;
using GenericComponents.UI;
using System.Drawing.Design;

namespace GenericComponents
{
    public enum PassingValues
    {
        /// <summary>
        /// As the first member, None is zero and so the default value.
        /// </summary>
        None,
        True,
        False
    }
}
