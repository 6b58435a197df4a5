/*
 * Code-behind for the Prosheet view; its constructor only builds the content declared in the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using ViewModels;

namespace Views.UserControls.Prosheet
{
    /// <summary>
    /// Interaction logic for Prosheet.xaml
    /// </summary>
    public partial class Prosheet : UserControl
    {
        public Prosheet()
        {
            InitializeComponent();
        }
    }
}
