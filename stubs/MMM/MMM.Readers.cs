// Stand-in for the MMM document reader SDK (MMM.Readers) and the reader device it drives; neither
// exists on this machine. The document on the reader's window is the folder named by the
// environment variable SCANNER_SAMPLE; with the variable unset no reader is connected. Only the
// members that MmmDocumentReader calls are here; chip results are worked out from the sample.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using MMM.Readers.Modules.RF;

namespace MMM.Readers
{
    public enum ErrorCode
    {
        ErrSuccess = 0,
        ErrReaderNotConnected
    }

    public class CodelineData
    {
        public CodelineData(string[] lines)
        {
            Lines = lines;
            Data = string.Join("\n", lines);
            Line1 = lines.ElementAtOrDefault(0);
            Line2 = lines.ElementAtOrDefault(1);
            Line3 = lines.ElementAtOrDefault(2);
        }

        internal string[] Lines { get; }
        public string Data { get; }
        public string Line1 { get; }
        public string Line2 { get; }
        public string Line3 { get; }
    }
}

namespace MMM.Readers.Modules
{
    public static class Imaging
    {
        /// <summary>
        /// Re-encodes image bytes as JPEG, the one format asked for; the output stays null where the
        /// input does not decode.
        /// </summary>
        public static void ConvertFormat(FullPage.ImageFormats aFormat, byte[] aInput, out byte[] aOutput)
        {
            aOutput = null;
            try
            {
                using (var input = new MemoryStream(aInput))
                using (var image = Image.FromStream(input))
                using (var output = new MemoryStream())
                {
                    image.Save(output, ImageFormat.Jpeg);
                    aOutput = output.ToArray();
                }
            }
            catch (ArgumentException)
            {
            }
        }
    }
}

namespace MMM.Readers.Modules.RF
{
    public enum TriState
    {
        NOT_PERFORMED,
        OK,
        FAILED
    }
}

namespace MMM.Readers.FullPage
{
    public enum ImageFormats
    {
        JPEG
    }

    public enum ReaderState
    {
        Stopped,
        Scanning
    }

    public enum EventCode
    {
        EvReaderInitalised,
        EvScanStarted,
        EvReadyToCapture,
        EvDocInside,
        EvIsChipPresent,
        EvNoChip,
        EvGetDGFiles,
        EvGettingSACStatus,
        EvValidate,
        EvRemoveChip,
        EvScanComplete,
        EvDocRemoved
    }

    public enum DataType
    {
        VisualMRZTextInCodelineFormat = 1,
        VisualWhiteGrayImage = 4,
        VisualPortrait = 6,
        VisualWhitePortrait = 10,
        VisualWhiteToUVVertAlignedImage = 11,
        ChipMRZTextInCodelineFormat = 19,
        ChipPortrait = 20,
        ChipBAC = 61,
        ChipAA = 63,
        ChipValidation = 66,
        ChipPA = 68
    }

    public delegate void DataDelegate(DataType aDataType, object aData);

    public delegate void EventDelegate(EventCode aEventType);

    public delegate void ErrorDelegate(ErrorCode aErrorCode, string aErrorMessage);

    public class RFIDDataToSend
    {
        public int puEFComFile, puEFSodFile, puActiveAuthentication, puValidateDocSignerCert, puChipID, puDG1MRZData,
            puDG2FaceJPEG, puDG3Fingerprints, puCrosscheckEFComEFSod, puValidateSignature, puValidateSignedAttrs,
            puGetBACStatus, puGetSACStatus;
        public int[] puDGFile = new int[16];
        public int[] puValidateDG = new int[16];
    }

    public class DataToSend
    {
        public int send;
        public RFIDDataToSend rfid = new RFIDDataToSend();
    }

    public class LightSettings
    {
        public float exp, rgain;
    }

    public class CameraSettings
    {
        public LightSettings uv = new LightSettings();
    }

    public class ReaderSettings
    {
        public DataToSend puDataToSend = new DataToSend();
        public CameraSettings puCameraSettings = new CameraSettings();
    }

    public static class Reader
    {
        private static DataDelegate dataCallback;
        private static EventDelegate eventCallback;
        private static ErrorDelegate errorCallback;
        private static ReaderState state;
        private static ReaderSettings settings = new ReaderSettings();

        private static string SampleFolder => Environment.GetEnvironmentVariable("SCANNER_SAMPLE");

        /// <summary>
        /// Keeps the callbacks; the last three arguments mean nothing to the stand-in. With no reader
        /// connected the error goes to the error callback as well as back to the caller.
        /// </summary>
        public static ErrorCode Initialise(DataDelegate aDataCallback, EventDelegate aEventCallback, ErrorDelegate aErrorCallback,
            object aUnused, bool aUnusedFlag, bool aOtherUnusedFlag)
        {
            dataCallback = aDataCallback;
            eventCallback = aEventCallback;
            errorCallback = aErrorCallback;
            if (string.IsNullOrEmpty(SampleFolder))
            {
                errorCallback(ErrorCode.ErrReaderNotConnected, "No reader is connected.");
                return ErrorCode.ErrReaderNotConnected;
            }
            eventCallback(EventCode.EvReaderInitalised);
            return ErrorCode.ErrSuccess;
        }

        public static ErrorCode Shutdown()
        {
            dataCallback = null;
            eventCallback = null;
            errorCallback = null;
            state = ReaderState.Stopped;
            return ErrorCode.ErrSuccess;
        }

        public static ReaderState GetState()
        {
            return state;
        }

        /// <summary>
        /// Scanning reads the document on the window at once, through the callbacks.
        /// </summary>
        public static ErrorCode SetState(ReaderState aState, bool aWait)
        {
            state = aState;
            if (aState == ReaderState.Scanning)
            {
                ReadDocument();
            }
            return ErrorCode.ErrSuccess;
        }

        public static ErrorCode GetSettings(out ReaderSettings aSettings)
        {
            aSettings = settings;
            return ErrorCode.ErrSuccess;
        }

        public static ErrorCode UpdateSettings(ReaderSettings aSettings)
        {
            settings = aSettings;
            return ErrorCode.ErrSuccess;
        }

        private static void ReadDocument()
        {
            var folder = SampleFolder;
            if (string.IsNullOrEmpty(folder))
            {
                errorCallback(ErrorCode.ErrReaderNotConnected, "No document reader is connected.");
                return;
            }
            eventCallback(EventCode.EvScanStarted);
            eventCallback(EventCode.EvReadyToCapture);
            eventCallback(EventCode.EvDocInside);

            var mrzPath = Path.Combine(folder, "MRZ.txt");
            var mrz = File.Exists(mrzPath) ? new CodelineData(File.ReadAllLines(mrzPath)) : null;
            dataCallback(DataType.VisualMRZTextInCodelineFormat, mrz);
            var pagePath = Path.Combine(folder, "WHITE.JPG");
            using (var page = File.Exists(pagePath) ? new Bitmap(pagePath) : null)
            {
                dataCallback(DataType.VisualWhiteGrayImage, page);
            }

            var portraitPath = Path.Combine(folder, "RFID_Photo.jpg");
            if (File.Exists(portraitPath))
            {
                eventCallback(EventCode.EvIsChipPresent);
                var portrait = File.ReadAllBytes(portraitPath);
                dataCallback(DataType.ChipMRZTextInCodelineFormat, mrz);
                dataCallback(DataType.ChipPortrait, portrait);
                // The chip opens (BAC) with a key made from the MRZ's document number, birth date and
                // expiry date, so only when their check digits are right; what follows needs it open.
                var bac = mrz == null ? TriState.NOT_PERFORMED : CheckDigitsAreRight(mrz.Lines) ? TriState.OK : TriState.FAILED;
                var opened = bac == TriState.OK;
                Modules.Imaging.ConvertFormat(ImageFormats.JPEG, portrait, out var decodedPortrait);
                var pa = !opened ? TriState.NOT_PERFORMED : decodedPortrait != null ? TriState.OK : TriState.FAILED;
                dataCallback(DataType.ChipBAC, bac);
                dataCallback(DataType.ChipPA, pa);
                dataCallback(DataType.ChipAA, opened ? TriState.OK : TriState.NOT_PERFORMED);
                dataCallback(DataType.ChipValidation, pa == TriState.OK ? TriState.OK : TriState.FAILED);
            }
            else
            {
                eventCallback(EventCode.EvNoChip);
            }
            eventCallback(EventCode.EvScanComplete);
            eventCallback(EventCode.EvDocRemoved);
        }

        /// <summary>
        /// Checks the document number, birth date and expiry date of a two-line (TD2, TD3) or
        /// three-line (TD1) MRZ against their check digits.
        /// </summary>
        private static bool CheckDigitsAreRight(string[] lines)
        {
            if (lines.Length < 2 || lines.Any(line => line.Length < 30))
            {
                return false;
            }
            var fields = lines.Length == 3
                ? new[] { lines[0].Substring(5, 10), lines[1].Substring(0, 7), lines[1].Substring(8, 7) }
                : new[] { lines[1].Substring(0, 10), lines[1].Substring(13, 7), lines[1].Substring(21, 7) };
            return fields.All(field => CheckDigit(field.Substring(0, field.Length - 1)) == field[field.Length - 1]);
        }

        private static char CheckDigit(string field)
        {
            int[] weights = { 7, 3, 1 };
            var sum = 0;
            for (var index = 0; index < field.Length; index++)
            {
                var character = field[index];
                var value = char.IsDigit(character) ? character - '0' : char.IsLetter(character) ? character - 'A' + 10 : 0;
                sum += value * weights[index % 3];
            }
            return (char)('0' + sum % 10);
        }
    }
}
