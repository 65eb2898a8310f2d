/*
 * Loads the on-demand categories, turns each one's photo into an image source, and opens a
 * category's class list on tap. The constructor starts the first load and IsBusyCommand repeats
 * it. IsBusy is lowered whatever the reply.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Helpers;
using CalriRix.Models;
using CalriRix.Views.Principal.OnDemand;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.OnDemand
{
    public class OnDemandPageViewModel : BaseViewModel
    {
        List<OnDemandClasesModel> listOnDemand;
        public List<OnDemandClasesModel> ListOnDemand
        {
            get { return listOnDemand; }
            set { SetProperty(ref listOnDemand, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; }

        public OnDemandPageViewModel()
        {
            IsBusyCommand = new Command(LoadOnDemand);
            ItemClickCommand = new Command<OnDemandClasesModel>(ItemClick);
            LoadOnDemand();
        }

        async void LoadOnDemand()
        {
            IsBusy = true;
            var categorias = await Get<List<OnDemandClasesModel>>("ondemand");
            // A null reply keeps the list already shown.
            if (categorias != null)
            {
                foreach (var c in categorias)
                {
                    c.ImageConvert = ImageConvert.ConvertToBase(c.Photo);
                }
                ListOnDemand = categorias;
            }
            IsBusy = false;
        }

        async void ItemClick(OnDemandClasesModel categoria)
        {
            // Only the category's Id goes to the next page, which loads its own classes by that
            // id.
            await MainPage.Navigation.PushAsync(new ListaClasesPage(categoria.Id));
        }
    }
}
