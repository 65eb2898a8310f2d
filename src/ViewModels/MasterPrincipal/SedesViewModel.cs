/*
 * Base for pages that list sedes: it loads the list and routes taps to the derived class's
 * ItemClick.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal
{
    /// <summary>
    /// The list of sedes the member picks one from; what a tap does is the page's own.
    /// </summary>
    public abstract class SedesViewModel : BaseViewModel
    {
        List<SedesTurnosModel> listReservas;
        public List<SedesTurnosModel> ListReservas
        {
            get { return listReservas; }
            set { SetProperty(ref listReservas, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; }

        protected SedesViewModel()
        {
            IsBusyCommand = new Command(LoadSedes);
            ItemClickCommand = new Command<SedesTurnosModel>(ItemClick);
            // The load starts inside the base constructor, before any derived constructor body
            // runs.
            LoadSedes();
        }

        async void LoadSedes()
        {
            IsBusy = true;
            // Unlike the other lists, the reply is assigned as it comes, so a null reply clears
            // the list shown.
            ListReservas = await Get<List<SedesTurnosModel>>("sedes");
            IsBusy = false;
        }

        protected abstract void ItemClick(SedesTurnosModel sede);
    }
}
