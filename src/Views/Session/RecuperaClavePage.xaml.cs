/*
 * Code-behind for a Xamarin.Forms page that builds its XAML layout, then binds it to a fresh view
 * model.
 */
using Xamarin.Forms;
using CalriRix.ViewModels.Session;

namespace CalriRix.Views.Session
{
    public partial class RecuperaClavePage : ContentPage
    {
        public RecuperaClavePage()
        {
            InitializeComponent();
            BindingContext = new RecuperaClavePageViewModel();
        }
    }
}
