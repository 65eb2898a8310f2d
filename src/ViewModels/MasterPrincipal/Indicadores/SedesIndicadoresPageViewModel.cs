/*
 * On a tap of a sede, fetches its indicators by the sede's name and shows only the returned
 * message in an alert, pushing no page.
 */
using System;
using CalriRix.Models;

namespace CalriRix.ViewModels.MasterPrincipal.Indicadores
{
    public class SedesIndicadoresPageViewModel : SedesViewModel
    {
        protected override async void ItemClick(SedesTurnosModel sede)
        {
            var indicadores = await Get<ResponseModel>("indicadores?sede=" + Uri.EscapeDataString(sede.Sede));
            if (indicadores != null)
            {
                await Alert(indicadores.Mensaje);
            }
        }
    }
}
