/*
 * Lists the sub-plans of one training plan and opens the exercise behind a tapped row. Each load
 * requests the sub-plans by the plan's Id, sets each row's visibility flags and image, then
 * replaces the list; IsBusyCommand repeats it. A tap requests that row's exercise and pushes a
 * video popup or an image page, depending on what the exercise carries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Helpers;
using CalriRix.Models;
using CalriRix.Views.Principal.MisPlanes;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Plan
{
    public class DetallePlanPageViewModel : BaseViewModel
    {
        readonly PlanEntrenamiento plan;

        List<SubPlanEntrenamiento> listSubPlan;
        public List<SubPlanEntrenamiento> ListSubPlan
        {
            get { return listSubPlan; }
            set { SetProperty(ref listSubPlan, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; }

        public DetallePlanPageViewModel(PlanEntrenamiento plan)
        {
            this.plan = plan;
            IsBusyCommand = new Command(LoadSubPlan);
            ItemClickCommand = new Command<SubPlanEntrenamiento>(ItemClick);
            LoadSubPlan();
        }

        async void LoadSubPlan()
        {
            IsBusy = true;
            var subPlan = await Get<List<SubPlanEntrenamiento>>("subplanes?plan=" + Uri.EscapeDataString(plan.Id));
            if (subPlan != null)
            {
                // Each row shows either its picture ("I") or its name ("T").
                foreach (var s in subPlan)
                {
                    // Any other Tipo leaves both flags false, so such a row shows neither picture
                    // nor name; "i" counts as other.
                    s.IsVisibleImage = s.Tipo == "I";
                    s.IsVisibleText = s.Tipo == "T";
                    s.ImageConvert = ImageConvert.ConvertToBase(s.Imagen);
                }
                ListSubPlan = subPlan;
            }
            IsBusy = false;
        }

        async void ItemClick(SubPlanEntrenamiento subPlan)
        {
            var ejercicio = await Get<PlanEntrenamientoEjercicios>("ejercicio?id=" + Uri.EscapeDataString(subPlan.ID));
            // When the exercise does not arrive, the tap does nothing.
            if (ejercicio == null)
            {
                return;
            }
            // A non-empty Video wins even if an image is also present. Only without one is the
            // image converted, right before its page needs it.
            if (!string.IsNullOrEmpty(ejercicio.Video))
            {
                await MainPage.Navigation.PushAsync(new PopupEjercicios(ejercicio));
            }
            else
            {
                ejercicio.ImageConvert = ImageConvert.ConvertToBase(ejercicio.Imagen);
                await MainPage.Navigation.PushAsync(new ImageEjerciciosPage(ejercicio));
            }
        }
    }
}
