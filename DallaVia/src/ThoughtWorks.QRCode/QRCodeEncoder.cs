/*
 * The QR encoder Bolink/LedQrCode calls, under the names it calls, drawn with QRCoder (NuGet):
 * the library these names came from is not served. Only the members 021 uses are here.
 */
using System;
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            BYTE
        }

        public enum ERROR_CORRECTION
        {
            M
        }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        /// <summary>Pixels per module.</summary>
        public int QRCodeScale { get; set; } = 1;

        /// <summary>Symbol version (1-40); 0 lets the data choose the smallest that fits.</summary>
        public int QRCodeVersion { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        public Color QRCodeBackgroundColor { get; set; } = Color.White;

        public Color QRCodeForegroundColor { get; set; } = Color.Black;

        /// <summary>
        /// Encodes content (as UTF-8 bytes) into a bitmap of the symbol's modules, QRCodeScale
        /// pixels each, with no quiet zone, followed by one background module on the right and at
        /// the bottom: version 7 (45 modules) at scale 1 gives 46 x 46 pixels, the area the LED
        /// packer reads.
        /// </summary>
        public Bitmap Encode(string content)
        {
            QRCodeGenerator.ECCLevel level = QRCodeGenerator.ECCLevel.M;
            int version = QRCodeVersion > 0 ? QRCodeVersion : -1;
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level, true, false, QRCodeGenerator.EciMode.Default, version))
            {
                const int quiet = 4;
                int modules = data.ModuleMatrix.Count - 2 * quiet;
                int scale = Math.Max(1, QRCodeScale);
                int size = (modules + 1) * scale;
                Bitmap image = new Bitmap(size, size);
                using (Graphics g = Graphics.FromImage(image))
                using (SolidBrush fore = new SolidBrush(QRCodeForegroundColor))
                {
                    g.Clear(QRCodeBackgroundColor);
                    for (int y = 0; y < modules; y++)
                    {
                        for (int x = 0; x < modules; x++)
                        {
                            if (data.ModuleMatrix[y + quiet][x + quiet])
                            {
                                g.FillRectangle(fore, x * scale, y * scale, scale, scale);
                            }
                        }
                    }
                }
                return image;
            }
        }
    }
}
