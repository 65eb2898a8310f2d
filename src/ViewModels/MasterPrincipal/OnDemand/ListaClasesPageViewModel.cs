/*
 * Shows the classes of one on-demand category, whose id is given, and opens a class on tap. Each
 * load fetches the category list first, then the classes. Only when both arrive does it set the
 * heading, prepare each class and replace the list. IsBusyCommand repeats that load, and
 * ItemClickCommand picks the viewer page from the class's link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalriRix.Helpers;
using CalriRix.Models;
using CalriRix.Views.Principal.OnDemand;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.OnDemand
{
    public class ListaClasesPageViewModel : BaseViewModel
    {
        readonly string idClase;

        string typeSubPlan;
        public string TypeSubPlan
        {
            get { return typeSubPlan; }
            set { SetProperty(ref typeSubPlan, value); }
        }

        List<ListaClasesModel> listEjercicios;
        public List<ListaClasesModel> ListEjercicios
        {
            get { return listEjercicios; }
            set { SetProperty(ref listEjercicios, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; }

        public ListaClasesPageViewModel(string idClase)
        {
            this.idClase = idClase;
            IsBusyCommand = new Command(LoadClases);
            ItemClickCommand = new Command<ListaClasesModel>(ItemClick);
            LoadClases();
        }

        async void LoadClases()
        {
            IsBusy = true;
            // The classes do not carry their category's name: it comes from the categories.
            var categorias = await Get<List<OnDemandClasesModel>>("ondemand");
            // The class request is skipped when the categories did not arrive, so clases is null
            // and nothing changes.
            var clases = categorias == null ? null : await Get<List<ListaClasesModel>>("clases?id=" + Uri.EscapeDataString(idClase));
            if (clases != null)
            {
                // An id that matches no category leaves the heading null.
                TypeSubPlan = categorias.FirstOrDefault(c => c.Id == idClase)?.Clase;
                foreach (var c in clases)
                {
                    c.ImageConvert = ImageConvert.ConvertToBase(c.Photo);
                    // Each class gets the app-wide Alto and Ancho read from App.
                    c.Alto = App.Alto;
                    c.Ancho = App.Ancho;
                }
                ListEjercicios = clases;
            }
            IsBusy = false;
        }

        async void ItemClick(ListaClasesModel clase)
        {
            // The suffix test is case-sensitive: "a.gif" opens the GIF page, while "a.GIF" or
            // "a.mp4" opens the exercises page.
            if (clase.Link.EndsWith(".gif"))
            {
                await MainPage.Navigation.PushAsync(new OnDemandGifPage(clase));
            }
            else
            {
                await MainPage.Navigation.PushAsync(new OnDemandEjercicios(clase));
            }
        }
    }
}
