/*
 * Selects the soil list entry whose expander was just opened by climbing the visual tree from the
 * event source to its list item container.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Views.Windows.Prosheet
{
    /// <summary>
    /// Interaction logic for SoilDatabase.xaml
    /// </summary>
    public partial class SoilDatabase : UserControl
    {
        public SoilDatabase()
        {
            InitializeComponent();
        }

        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            // The event source may sit deep inside the item template, so the loop climbs parent by
            // parent until it reaches a ListBoxItem.
            DependencyObject dep = (DependencyObject)e.OriginalSource;

            // iteratively traverse the visual tree
            while ((dep != null) && !(dep is ListBoxItem))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            // With no enclosing list item, the selection stays unchanged.
            if (dep == null)
                return;

            int index = DbSoilsListBox.ItemContainerGenerator.IndexFromContainer(dep);

            if (index < DbSoilsListBox.Items.Count)
            {
                DbSoilsListBox.SelectedIndex = index;
            }
        }
    }
}
