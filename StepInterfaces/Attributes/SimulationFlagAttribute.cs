/*
 * Defines an empty marker attribute with no data for tagging properties.
 */
using System;

namespace StepInterfaces.Attributes
{
    /// <summary>
    /// Only properties may carry it, and each at most once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class SimulationFlagAttribute : Attribute
    {
    }
}
