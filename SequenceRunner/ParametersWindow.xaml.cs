using System.Windows;
using StepInterfaces;
using StepSequencing;

namespace SequenceRunner
{
    public partial class ParametersWindow : Window
    {
        public ParametersWindow()
        {
            InitializeComponent();
        }
        /// <summary>Сюрприз! И нет никакой привязки!</summary>
        public void SetParameters(IStepPrototype prototype)
        {
            // SelectedItem is set directly rather than bound, so showing a different prototype
            // needs another call to one of these methods.
            propertyGridParameters.SelectedItem = prototype;
        }
        /// <summary>Сюрприз! И нет никакой привязки!</summary>
        public void SetParameters(IDeviceContextPrototype prototype)
        {
            propertyGridParameters.SelectedItem = prototype;
        }
    }
}
