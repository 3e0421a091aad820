// Stand-in for the ThoughtWorks.QRCode library: the encoder the program calls, handing the real
// work on to the QRCoder package, so the images are real QR codes.
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }

        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        public int QRCodeScale { get; set; } = 4;
        public int QRCodeVersion { get; set; }
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        public Bitmap Encode(string content)
        {
            QRCodeGenerator.ECCLevel level = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level, requestedVersion: QRCodeVersion <= 0 ? -1 : QRCodeVersion))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
                return code.GetGraphic(QRCodeScale, Color.Black, Color.White, false);
        }
    }
}

namespace ThoughtWorks.QRCode.Codec.Data
{
    internal static class Namespace { }
}
