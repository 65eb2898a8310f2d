/*
 * Loads the member's training plans and opens a plan's detail on tap. The constructor starts the
 * first load and IsBusyCommand repeats it. A null reply keeps the current list, and IsBusy is
 * lowered either way.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.MisPlanes;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Plan
{
    public class PlanesPageViewModel : BaseViewModel
    {
        List<PlanEntrenamiento> listPlanes;
        public List<PlanEntrenamiento> ListPlanes
        {
            get { return listPlanes; }
            set { SetProperty(ref listPlanes, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; }

        public PlanesPageViewModel()
        {
            IsBusyCommand = new Command(LoadPlanes);
            ItemClickCommand = new Command<PlanEntrenamiento>(ItemClick);
            LoadPlanes();
        }

        async void LoadPlanes()
        {
            IsBusy = true;
            var planes = await Get<List<PlanEntrenamiento>>("planes");
            if (planes != null)
            {
                ListPlanes = planes;
            }
            IsBusy = false;
        }

        async void ItemClick(PlanEntrenamiento plan)
        {
            // The whole plan object is passed on, since the detail page needs its Id for its own
            // request.
            await MainPage.Navigation.PushAsync(new DetallePlanPage(plan));
        }
    }
}
