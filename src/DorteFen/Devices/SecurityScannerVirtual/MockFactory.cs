/*
 * Builds a simulated scanned security document from image files in a folder.
 * CreateSecurityDocument checks that the folder exists, adds chip data when RFID_Photo.jpg is
 * present, and builds one page from WHITE.JPG, IR.JPG and UV.JPG in that same folder. The chip
 * data uses fixed check results and a fixed MRZ, with only the portrait taken from disk. If the
 * folder does not exist, an empty ScannedDocument is returned.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CSJ2K;
using CSJ2K.Util;
using CSJ2K.j2k.util;
using System.IO;
using System.Reflection;
using DorteFen.Devices.Abstractions.Models;

namespace DorteFen.Devices.SecurityScannerVirtual {
    public static class MockFactory {

        public static ScannedDocument CreateSecurityDocument(string path) {
            var result = new ScannedDocument();

            // Directory.Exists returns false for an empty string, so an empty path yields a
            // document with no page and no chip data.
            if (Directory.Exists(path)) {
                // add chip data
                var chipPhotoPath = Path.Combine(path, "RFID_Photo.jpg");
                if (File.Exists(chipPhotoPath)) {
                    result.HasRFID = true;
                    result.RFID = CreateSecurityDocumentRFID(chipPhotoPath);
                }
                // Only the presence of subdirectories is checked, to name the page "front" rather
                // than "data page"; their contents are never read.
                var hasSubdirs = Directory.GetDirectories(path).Any();
                var pageName = hasSubdirs ? "front" : "data page";
                result.Page = CreateSecurityDocumentPage(pageName, path);
            }

            return result;
        }

        /// <summary>
        /// Looks up the embedded resource by name relative to MockFactory's namespace and copies
        /// the whole stream into a byte array.
        /// </summary>
        private static byte[] GetResource(string resourceFile) {                        
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(MockFactory), resourceFile))
            using (var ms = new MemoryStream()) {
                stream.CopyTo(ms);
                stream.Position = 0;
                return ms.ToArray();
            }
        }

        private static byte[] GetFromPath(string path) {
            return File.ReadAllBytes(path);
        }
        /// <summary>
        /// Every value here is constant except Portrait, which holds the raw bytes of the photo
        /// file.
        /// </summary>
        private static ScannedDocumentRFID CreateSecurityDocumentRFID(string chipPhotoPath) {
            return new ScannedDocumentRFID() {
                ChipStatus = true,
                BAC = RFIDResult.Success,
                PACE = RFIDResult.NotExecuted,
                MRZ = "PDESPSAMPLE<<ALEX<<<<<<<<<<<<<<<<<<<<<<<<<<<AB000000<0ESP6406039M1008036<<DIPL<<2007<<42",
                Portrait = GetFromPath(chipPhotoPath),
                CA = RFIDResult.Success,
                PA = RFIDResult.Failure,
                AA = RFIDResult.NotExecuted
            };
        }

        /// <summary>
        /// Decodes the resource bytes as text using StreamReader's default encoding detection.
        /// </summary>
        private static string GetResourceAsString(string resourceFile) {
            var resource = GetResource(resourceFile);
            using (var reader = new StreamReader(new MemoryStream(resource))) {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Register is called before decoding so that As&lt;Bitmap&gt; can produce a Bitmap, which
        /// is then re-encoded as JPEG bytes.
        /// </summary>
        private static byte[] ConvertFromJPEG2000(byte[] source) {
            BitmapImageCreator.Register();

            PortableImage image = J2kImage.FromBytes(source, (ParameterList)null);
            using (var result = new MemoryStream()) {
                image.As<System.Drawing.Bitmap>().Save(result, System.Drawing.Imaging.ImageFormat.Jpeg);
                return result.ToArray();
            }
        }

        /// <summary>
        /// File.ReadAllBytes throws if any of the three image files is missing, so a folder must
        /// contain all of them.
        /// </summary>
        private static ScannedDocumentPage CreateSecurityDocumentPage(string name, string path) {
            return new ScannedDocumentPage(name) {
                Visual = GetFromPath(Path.Combine(path, "WHITE.JPG")),
                Infrared = GetFromPath(Path.Combine(path, "IR.JPG")),
                Ultraviolet = GetFromPath(Path.Combine(path, "UV.JPG")),
            };
        }
    }
}
