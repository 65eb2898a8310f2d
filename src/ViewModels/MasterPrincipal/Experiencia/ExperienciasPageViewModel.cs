/*
 * Lists the member's surveys from "experiencias" on construction and again on the refresh command.
 * A tap on an unanswered survey pushes its page, while an answered one only gets an alert.
 * IsBussy, separate from the inherited IsBusy, is the flag set around each load.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.MiExperiencia;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Experiencia
{
    public class ExperienciasPageViewModel : BaseViewModel
    {
        bool isBussy;
        public bool IsBussy
        {
            get { return isBussy; }
            set { SetProperty(ref isBussy, value); }
        }

        List<ExperienciasModel> listExperiencia;
        public List<ExperienciasModel> ListExperiencia
        {
            get { return listExperiencia; }
            set { SetProperty(ref listExperiencia, value); }
        }

        ExperienciasModel selectedItemExperiencia;
        public ExperienciasModel SelectedItemExperiencia
        {
            get { return selectedItemExperiencia; }
            set { SetProperty(ref selectedItemExperiencia, value); }
        }

        public ICommand IsBusyCommand { get; }

        public ICommand ItemClickCommand { get; }

        public ExperienciasPageViewModel()
        {
            IsBusyCommand = new Command(LoadExperiencia);
            ItemClickCommand = new Command<ExperienciasModel>(ItemClick);
            LoadExperiencia();
        }

        async void LoadExperiencia()
        {
            IsBussy = true;
            var experiencias = await Get<List<ExperienciasModel>>("experiencias");
            if (experiencias != null)
            {
                // A failed load keeps the list shown before instead of clearing it.
                ListExperiencia = experiencias;
            }
            IsBussy = false;
        }

        async void ItemClick(ExperienciasModel experiencia)
        {
            // Only the exact text "S" counts as already answered. Any other value, null included,
            // opens the survey.
            if (experiencia.YaVoto == "S")
            {
                await Alert("Ya respondió esta encuesta.");
                return;
            }
            // Answering on the pushed page does not change this row's YaVoto; only a new load
            // does.
            await MainPage.Navigation.PushAsync(new MisExperienciasEncuestaPage(experiencia.IdEncuesta));
        }
    }
}
