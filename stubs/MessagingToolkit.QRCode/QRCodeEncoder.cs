// Stand-in for MessagingToolkit.QRCode's encoder (not served by any registry): only the members
// WebSettingForm calls, handing the encoding on to QRCoder.
using System;
using System.Drawing;
using QRCoder;

namespace MessagingToolkit.QRCode.Codec
{
    public class QRCodeEncoder
    {
        /// <summary>The side, in pixels, that the image is scaled to fit (the form's 103 x 103 picture box).</summary>
        private const int FitSide = 103;

        /// <summary>The text's QR code, quiet zone included, as a bitmap of whole-pixel modules.</summary>
        public Bitmap Encode(string content)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(Math.Max(1, FitSide / data.ModuleMatrix.Count));
            }
        }
    }
}
