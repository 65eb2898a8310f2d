/*
 * Extends ListView so that tapping a row runs a bindable command with the tapped item as its
 * parameter, rather than leaving the row selected.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace CalriRix.Controls
{
    public class CustomListView : ListView
    {
        /// <summary>
        /// Bound two-way with a null default, so taps do nothing until a command is set.
        /// </summary>
        public static BindableProperty ItemClickCommandProperty =
            BindableProperty.Create(nameof(ItemClickCommand), typeof(ICommand), typeof(CustomListView), null, BindingMode.TwoWay);

        public ICommand ItemClickCommand
        {
            get { return (ICommand)GetValue(ItemClickCommandProperty); }
            set { SetValue(ItemClickCommandProperty, value); }
        }

        public CustomListView()
        {
            ItemTapped += OnItemTapped;
        }

        private void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item != null)
            {
                ItemClickCommand?.Execute(e.Item);

                // Clearing the selection after the command runs removes the tapped row's selected
                // highlight.
                SelectedItem = null;
            }
        }
    }
}
