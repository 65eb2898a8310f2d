/*
 * Turns a base64 data string into an ImageSource, returning null for null or empty input.
 */
using System;
using Xamarin.Forms;

namespace CalriRix.Helpers
{
    public class ImageConvert
    {
        public static ImageSource ConvertToBase(string file)
        {
            ImageSource imageTemp = null;

            if (!string.IsNullOrEmpty(file))
            {
                string[] word = System.Text.RegularExpressions.Regex.Split(file, "base64,");

                var tempResolvedVideoTrainImageAsByteArray = Convert.FromBase64String(word[1]);

                // The factory opens a fresh MemoryStream over the same decoded bytes each time it
                // is called.
                imageTemp = ImageSource.FromStream(() => { return new System.IO.MemoryStream(tempResolvedVideoTrainImageAsByteArray); });
            }
            return imageTemp;
        }
    }
}
