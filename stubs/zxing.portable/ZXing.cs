// Stand-in for zxing.portable: the barcode format, the scan result and the encoding options
// that the app names. No barcode is encoded or decoded here.
namespace ZXing
{
    public enum BarcodeFormat
    {
        QR_CODE
    }

    public class Result
    {
        public Result(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}

namespace ZXing.Common
{
    public class EncodingOptions
    {
        public int Width { get; set; }

        public int Height { get; set; }
    }
}
