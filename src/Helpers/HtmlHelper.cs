/*
 * Builds a standalone HTML page with a viewport meta tag and one centred image whose height is
 * derived from the given height.
 */
namespace CalriRix.Helpers
{
    public class HtmlHelper
    {
        public static string getHtml(string image,int ancho, int alto)
        {
            // Integer arithmetic gives about two thirds of alto minus 30: alto 900 gives 300 per
            // third, then 570.
            int altoCalc = alto / 3;
            int altoIndicado = altoCalc + altoCalc - 30;

            return "<!DOCTYPE html>" +
                "<html>" +
                    "<head>" +
                        "<meta name='viewport' content='width=device-width, initial-scale=1'>" +
                        "<style> .imgcontainer {text-align:center;}</style>" +
                    "</head>" +
                    "<body>" +
                        "<div class='imgcontainer'>" +
                            "<img src = " + image + " alt='ejercicios' height=" + altoIndicado + "/>" +
                        "</div>" +
                "</body>" +
            "</html>";
        }
    }
}
