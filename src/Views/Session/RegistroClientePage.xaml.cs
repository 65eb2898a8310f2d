/*
 * Builds the XAML-defined page and binds it to a view model made from the caller's client, site,
 * site number and DNI values.
 */
using CalriRix.ViewModels.Session;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Session
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistroClientePage : ContentPage
    {
        public RegistroClientePage(string cliente, string sede, string nroSede, string[] dniPartes, int dniPartesCount)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so the controls created from XAML inherit this
            // view model as their binding source.
            BindingContext = new RegistroClientePageViewModel(cliente, sede, nroSede, dniPartes, dniPartesCount);
        }
    }
}
