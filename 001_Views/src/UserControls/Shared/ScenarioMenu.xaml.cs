/*
 * Handles the scenario title editor. Checking the edit toggle moves focus into the title box, and
 * losing keyboard focus pushes the box's text into its binding source.
 */
using System.Windows;
using System.Windows.Controls;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using ViewModels;

namespace Views.UserControls.Shared
{
    /// <summary>
    /// Interaction logic for ScenarioMenu.xaml
    /// </summary>
    public partial class ScenarioMenu : UserControl
    {
        public ScenarioMenu()
        {
            InitializeComponent();
        }

        private void ScenarioEditTitleButton_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable; a null or false state leaves focus where it is.
            if (ScenarioEditTitleButton.IsChecked.HasValue)
            {
                if (ScenarioEditTitleButton.IsChecked.Value)
                {
                    ScenarioTitleTB.Focus();
                }
            }
        }

        //Force update when focus is lost
        private void ScenarioTitleTB_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // The null-conditional call skips the update when Text has no binding.
            ScenarioTitleTB.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        }
    }
}
