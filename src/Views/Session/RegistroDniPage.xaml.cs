/*
 * Shows a compiled-XAML page whose bindings resolve against a view model built from the
 * constructor's strings.
 */
using CalriRix.ViewModels.Session;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Session
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistroDniPage : ContentPage
    {
        public RegistroDniPage(string cliente,string sede, string nroSede, string nombreSede)
        {
            InitializeComponent();
            // The four strings go to the view model unchanged, in the same order.
            BindingContext = new RegistroDniPageViewModel(cliente, sede, nroSede, nombreSede);
        }
    }
}
