using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

// The tests share the mock file, SCANNER_SAMPLE and PrisaRio's static reader, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// Makes a sample document folder in the layout that the virtual scanner and the stand-in devices read.
    /// </summary>
    public static class Sample
    {
        public static readonly string[] Mrz =
        {
            "P<UTOERIKSSON<<ANNA<MARIA<<<<<<<<<<<<<<<<<<<",
            "L898902C36UTO7408122F1204159ZE184226B<<<<<10"
        };

        public static string Create(bool chip = true, string[] mrz = null, bool page = true)
        {
            var folder = Path.Combine(Path.GetTempPath(), "sample-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            if (page)
            {
                Draw(Path.Combine(folder, "WHITE.JPG"), Color.White, 300, 200);
            }
            Draw(Path.Combine(folder, "IR.JPG"), Color.DarkRed, 300, 200);
            Draw(Path.Combine(folder, "UV.JPG"), Color.Violet, 300, 200);
            if (chip)
            {
                Draw(Path.Combine(folder, "RFID_Photo.jpg"), Color.Gray, 60, 80);
            }
            File.WriteAllLines(Path.Combine(folder, "MRZ.txt"), mrz ?? Mrz);
            return folder;
        }

        /// <summary>
        /// Makes a sample and puts it on the stand-in devices, as SCANNER_SAMPLE.
        /// </summary>
        public static string OnDevice(bool chip = true, string[] mrz = null, bool page = true)
        {
            var folder = Create(chip, mrz, page);
            Environment.SetEnvironmentVariable("SCANNER_SAMPLE", folder);
            return folder;
        }

        public static byte[] Read(string folder, string file)
        {
            return File.ReadAllBytes(Path.Combine(folder, file));
        }

        private static void Draw(string path, Color color, int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(color);
                graphics.FillEllipse(Brushes.Black, width / 4, height / 4, width / 2, height / 2);
                bitmap.Save(path, ImageFormat.Jpeg);
            }
        }
    }
}
