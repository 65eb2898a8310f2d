/*
 * Shows one ListaClasesModel plan: binds a PopModalOnDemandViewModel built from it and fills
 * WebViewGif with HtmlHelper.getHtml output from plan.Link, App.Ancho and App.Alto.
 */
using CalriRix.Helpers;
using CalriRix.Models;
using CalriRix.ViewModels.MasterPrincipal.OnDemand;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalriRix.Views.Principal.OnDemand
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnDemandGifPage : ContentPage
    {
        public OnDemandGifPage(ListaClasesModel plan)
        {
            // Exceptions here are discarded, so the page still opens with whatever was set before
            // the failure.
            try
            {
                InitializeComponent();
                BindingContext = new PopModalOnDemandViewModel(plan);

                // WebViewGif exists only once InitializeComponent has run.
                WebViewGif.Source = new HtmlWebViewSource
                {
                    Html = HtmlHelper.getHtml(plan.Link, App.Ancho, App.Alto)
                };
            }
            catch (Exception)
            { }
        }
    }
}
