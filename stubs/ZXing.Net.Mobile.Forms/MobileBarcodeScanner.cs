// Stand-in for ZXing.Net.Mobile's camera scanner (MobileBarcodeScanner): with no camera here, the
// scanned text is read as one line from standard input; an empty line is a cancelled scan.
using System;
using System.Threading.Tasks;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public Task<Result> Scan()
        {
            Console.Write("Escaneá el código (línea vacía: cancelar) > ");
            var texto = Console.ReadLine();
            return Task.FromResult(string.IsNullOrEmpty(texto) ? null : new Result(texto));
        }
    }
}
