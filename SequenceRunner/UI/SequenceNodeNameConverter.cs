using System;
using System.Globalization;
using System.Windows.Data;

namespace SequenceRunner.UI
{
    using StepSequencing;

    /// <summary>
    /// Convert a RenderedSequenceNode object to a string.
    /// </summary>
    [ValueConversion(typeof(StepSequencing.RenderedSequenceNode), typeof(string))]
    public sealed class SequenceNodeNameConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Finds which sequence nodes are simulated and which are not.
        /// </summary>
        public SimulationFlagFinder SimFinder
        {
            get;
            set;
        }

        #region IValueConverter Members

        /// <summary>
        /// Method to convert sequencenode (WPF) to a rendered string representing the sequence node name
        /// </summary>
        /// <param name="value">RenderSequenceNode</param>
        /// <param name="targetType">type string</param>
        /// <param name="parameter">null</param>
        /// <param name="culture">null</param>
        /// <returns>string</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only string targets are supported; any other binding target throws instead of
            // returning a value.
            if( targetType != typeof( string ) )
                throw new InvalidOperationException("The target must be of type " + typeof( string ).ToString());

            // A null value fails this test too, so unbound or empty items throw here.
            if( !(value is StepSequencing.RenderedSequenceNode) )
                throw new InvalidOperationException("The value must be of, or inherit from, type " + typeof( StepSequencing.RenderedSequenceNode).ToString());

            // The type check above ensures this cast never yields null.
            RenderedSequenceNode renderedSeqNode = value as RenderedSequenceNode;

            // Simulated nodes get the " (simulated)" suffix; others show the bare name.
            if (SimulationFlagFinder.IsSequenceNodeSimulated(renderedSeqNode.SourceSequenceNode))
                return renderedSeqNode.SourceSequenceNode.Name + " (simulated)";
            else
                return renderedSeqNode.SourceSequenceNode.Name;
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; binding back from the displayed text always throws.
            throw new NotSupportedException();
        }
        #endregion
    }
}
