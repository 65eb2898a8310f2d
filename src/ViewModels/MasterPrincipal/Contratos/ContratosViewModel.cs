/*
 * Fetches the member's contract from "contratos" once, when the view model is built. From that
 * reply it sets the picture, which of the contract and no-contract sections is visible, and the
 * span text. A failed call changes nothing, so both sections stay hidden.
 */
using CalriRix.Helpers;
using CalriRix.Models;
using Xamarin.Forms;

namespace CalriRix.ViewModels.MasterPrincipal.Contratos
{
    public class ContratosViewModel : BaseViewModel
    {
        ContratosModel contratos;
        public ContratosModel Contratos
        {
            get { return contratos; }
            set { SetProperty(ref contratos, value); }
        }

        ImageSource imagen;
        public ImageSource Imagen
        {
            get { return imagen; }
            set { SetProperty(ref imagen, value); }
        }

        string vigenciaContrato;
        public string VigenciaContrato
        {
            get { return vigenciaContrato; }
            set { SetProperty(ref vigenciaContrato, value); }
        }

        bool isVisibleContratos;
        public bool IsVisibleContratos
        {
            get { return isVisibleContratos; }
            set { SetProperty(ref isVisibleContratos, value); }
        }

        bool isVisibleNoContratos;
        public bool IsVisibleNoContratos
        {
            get { return isVisibleNoContratos; }
            set { SetProperty(ref isVisibleNoContratos, value); }
        }

        public ContratosViewModel()
        {
            LoadContratos();
        }

        async void LoadContratos()
        {
            var result = await Get<ContratosModel>("contratos");
            if (result != null)
            {
                // The picture comes from the text in Imagen, converted by
                // ImageConvert.ConvertToBase.
                Imagen = ImageConvert.ConvertToBase(result.Imagen);
                // The server sends no contract number when the member has no current contract.
                IsVisibleContratos = !string.IsNullOrEmpty(result.Contrato);
                // The two flags are always opposite after a load, so exactly one section shows.
                IsVisibleNoContratos = !IsVisibleContratos;
                // Vigenciad "x" and Vigenciah "y" give "x al y". A null end just leaves that side
                // empty, since string concatenation treats null as "".
                VigenciaContrato = result.Vigenciad + " al " + result.Vigenciah;
                Contratos = result;
            }
        }
    }
}
