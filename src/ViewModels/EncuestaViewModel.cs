/*
 * Loads the survey's options once, from the constructor, and turns them into picker items keyed by
 * their answer id. The rating button is enabled only when those options arrived. Encuesta then
 * posts the chosen key with the comment and the reservation id, and on success shows the server's
 * message and pops the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels
{
    /// <summary>
    /// What the four survey pages share: the options of one survey, and the answer sent with its
    /// comment. The pages differ only in the reservation the answer is about and in their title.
    /// </summary>
    public abstract class EncuestaViewModel : BaseViewModel
    {
        readonly string idEncuesta;
        readonly string idReserva;

        string titulo;
        public string Titulo
        {
            get { return titulo; }
            set { SetProperty(ref titulo, value); }
        }

        List<PickerCustom> listaPicker;
        public List<PickerCustom> ListaPicker
        {
            get { return listaPicker; }
            set { SetProperty(ref listaPicker, value); }
        }

        PickerCustom selectedPicker;
        public PickerCustom SelectedPicker
        {
            get { return selectedPicker; }
            set { SetProperty(ref selectedPicker, value); }
        }

        string comentario;
        public string Comentario
        {
            get { return comentario; }
            set { SetProperty(ref comentario, value); }
        }

        bool valorarIsEnabled;
        public bool btnValorarIsEnabled
        {
            get { return valorarIsEnabled; }
            set { SetProperty(ref valorarIsEnabled, value); }
        }

        public ICommand EncuestaCommand { get; }

        /// <summary>
        /// idReserva is "" when the survey is not about a reservation; a null titulo takes the
        /// survey's own.
        /// </summary>
        protected EncuestaViewModel(string idEncuesta, string idReserva, string titulo)
        {
            this.idEncuesta = idEncuesta;
            this.idReserva = idReserva;
            Titulo = titulo;
            EncuestaCommand = new Command(Encuesta);
            // LoadEncuesta runs as async void from the constructor, so the constructor returns at
            // its first await. A failed call surfaces only as the alert that BaseViewModel shows.
            LoadEncuesta();
        }

        async void LoadEncuesta()
        {
            var opciones = await Get<List<ExperienciasEncuestaModel>>("encuesta?id=" + Uri.EscapeDataString(idEncuesta));
            if (opciones != null)
            {
                // A title given by the subclass wins. Otherwise the first option's Titulo is used,
                // and an empty list leaves the title null.
                Titulo = Titulo ?? opciones.FirstOrDefault()?.Titulo;
                // Idrespuesta arrives as text and is parsed into the integer Key that is later
                // sent back as idrespuesta; for example, "3" becomes 3.
                ListaPicker = opciones.Select(o => new PickerCustom { Key = int.Parse(o.Idrespuesta), Value = o.Respuesta }).ToList();
                // The button stays disabled while the options are missing, so a failed load leaves
                // nothing to submit.
                btnValorarIsEnabled = true;
            }
        }

        async void Encuesta()
        {
            if (SelectedPicker == null)
            {
                await Alert("Seleccione una opción antes de valorar.");
                return;
            }

            // Disabling the button during the post keeps a second tap from sending the answer
            // twice. It is re-enabled whether the post failed or not.
            btnValorarIsEnabled = false;
            // The anonymous object's names become the JSON keys idEncuesta, idrespuesta,
            // comentario and idreserva. A comment left empty goes out as null.
            var respuesta = await Post<ResponseModel>("encuesta", new
            {
                idEncuesta,
                idrespuesta = SelectedPicker.Key,
                comentario = Comentario,
                idreserva = idReserva
            });
            btnValorarIsEnabled = true;
            if (respuesta != null)
            {
                await Alert(respuesta.Mensaje);
                // Popping returns to the page that pushed the survey, only after the server
                // accepted the answer.
                await MainPage.Navigation.PopAsync();
            }
        }
    }
}
