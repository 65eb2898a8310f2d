/*
 * Keeps the reservation id from construction and fetches that reservation's questions from "ddjj"
 * only when LoadExperiencia or the refresh command runs. On a tap, it pushes the chosen question's
 * survey page with the same reservation id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using CalriRix.Models;
using CalriRix.Views.Principal.MiExperiencia;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.MisReservas
{
    /// <summary>
    /// The questions of a reservation's health declaration, ticked once answered. The page loads
    /// them each time it appears, so an answer shows its tick on the way back.
    /// </summary>
    public class MisReservasDDJJPageViewModel : BaseViewModel
    {
        readonly string idReserva;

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

        public MisReservasDDJJPageViewModel(string idReserva)
        {
            this.idReserva = idReserva;
            IsBusyCommand = new Command(LoadExperiencia);
            // Unlike the other list view models, this constructor loads nothing; the list fills
            // only when LoadExperiencia is called.
            ItemClickCommand = new Command<ExperienciasModel>(ItemClick);
        }

        public async void LoadExperiencia()
        {
            IsBussy = true;
            // The reservation id is escaped before it goes into the query string.
            var preguntas = await Get<List<ExperienciasModel>>("ddjj?idreserva=" + Uri.EscapeDataString(idReserva));
            if (preguntas != null)
            {
                foreach (var pregunta in preguntas)
                {
                    // IsVisible drives the tick and is true only for a YaVoto of exactly "S".
                    pregunta.IsVisible = pregunta.YaVoto == "S";
                }
                ListExperiencia = preguntas;
            }
            // IsBussy is cleared even after a failed call, which leaves the previous list in
            // place.
            IsBussy = false;
        }

        async void ItemClick(ExperienciasModel pregunta)
        {
            // Answered questions open too. The question's IdEncuesta and this reservation's id go
            // to the survey, which sends both back with the answer.
            await MainPage.Navigation.PushAsync(new MisReservasDDJJEncuestaPage(pregunta.IdEncuesta, idReserva));
        }
    }
}
