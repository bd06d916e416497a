using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WIA;


namespace WIAWrapper
{
    public enum DeviceDocumentHandling
    {
        Feeder = 1,
        Flatbed = 2,
    }

    public partial class WIAWrapper
    {
        public bool IsInitialized { get; set; }

        private WIA.Item _wiaItem;
        private double _xStartPoint;
        private double _yStartPoint;
        private double _width;
        private double _length;
        private int _dpi;
        private string _wiaImageFormat;

        private const int DEVICE_PROPERTY_DOCUMENT_HANDLING_CAPABILITIES_ID = 3086; // see http://msdn.microsoft.com/en-us/library/windows/desktop/ms630269(v=vs.85).aspx
        private const int DEVICE_PROPERTY_DOCUMENT_HANDLING_STATUS_ID = 3087; // see http://msdn.microsoft.com/en-us/library/windows/desktop/ms630307(v=vs.85).aspx
        private const int DEVICE_PROPERTY_DOCUMENT_HANDLING_SELECT_ID = 3088; // see http://msdn.microsoft.com/en-us/library/windows/desktop/ms630288(v=vs.85).aspx
        private const int DEVICE_PROPERTY_PAGES_ID = 3096; // see http://msdn.microsoft.com/en-us/library/windows/desktop/ms630291(v=vs.85).aspx

        public event Action<string> Error;

        private void OnError(string message)
        {
            if (Error != null)
            {
                Error(message);
            }
        }

        public WIAWrapper()
        {
        }

        public bool Initialize(int dpiParam, double xStartPointParam, double yStartPointModifierParam,
            double widthParam, double lengthParam, string captureType, string imageFormat)
        {
            switch (imageFormat)
            {
                case "Bmp":
                    _wiaImageFormat = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}";
                    break;
                case "Png":
                    _wiaImageFormat = "{B96B3CAF-0728-11D3-9D7B-0000F81EF32E}";
                    break;
                default:
                    _wiaImageFormat = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
                    break;
            }

            // Only the horizontal resolution is stored; the start point is kept as given while
            // width and length are multiplied by the dpi, so with 300 dpi a width of 8.5 becomes
            // 2550.
            _dpi = dpiParam;
            _xStartPoint = xStartPointParam;
            // The y start point is always reset to zero and the modifier parameter is ignored.
            _yStartPoint = 0;
            _width = widthParam * _dpi;
            _length = lengthParam * _dpi;

            try
            {
                var dlg = new WIA.CommonDialog();
                Device wiaDevice = dlg.ShowSelectDevice(WiaDeviceType.ScannerDeviceType, false, false);

                SelectDeviceDocumentHandling(wiaDevice);
                _wiaItem = ItemObjectReturnedFromInitializingScanner(ref wiaDevice, captureType);

                IsInitialized = true;
                return true;
            }
            catch (Exception exc)
            {
                IsInitialized = false;
                string msg = "Unable to connect to the scanner. ";
                // Connection failures are recognised only by the ending of the exception message,
                // so a reworded message falls through to the generic text.
                if (exc.Message.EndsWith("00153.") || exc.Message.EndsWith("21006A."))
                {
                    msg += "Make sure your scanner is both plugged in and turned on.";
                }
                OnError(msg);
                return false;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when no property has the given id.
        /// </summary>
        public static Property FindProperty(Properties properties, int propertyId)
        {
            foreach (WIA.Property property in properties)
                if (property.PropertyID == propertyId)
                    return property;

            return null;
        }

        public static object GetDeviceProperty(Device device, int propertyId)
        {
            var prop = FindProperty(device.Properties, propertyId);
            return prop != null ? prop.get_Value() : null;
        }

        public static void SelectDeviceDocumentHandling(Device device)
        {
            try
            {
                // The cast throws when the property is missing, because the lookup then returns
                // null; the catch below absorbs that.
                int documentHandlingSelect = (int)GetDeviceProperty(device, DEVICE_PROPERTY_DOCUMENT_HANDLING_SELECT_ID);
                // Pages is set to one only when the feeder is the current selection, so each
                // transfer pulls a single sheet from the feeder.
                if( documentHandlingSelect == (int)DeviceDocumentHandling.Feeder )
                {
                    SetDeviceProperty(device, DEVICE_PROPERTY_PAGES_ID, 1);
                }
            }
            catch (Exception)
            {
                // Some devices may have prooperty restricted or not available
                // http://msdn.microsoft.com/en-us/library/windows/desktop/ms630288(v=vs.85).aspx
            }

        }

        /// <summary>
        /// Returns null when the wrapper is not initialized or the transfer fails; failures are
        /// reported through the Error event instead of being thrown.
        /// </summary>
        public byte[] ScanPage()
        {
            byte[] resultImage = null;

            if (IsInitialized)
            {
                try
                {
                    var image = (ImageFile)_wiaItem.Transfer(_wiaImageFormat);
                    resultImage = image.FileData.get_BinaryData();
                }
                catch (Exception exc)
                {
                    // 210003, FEEDER_EMPTY https://msdn.microsoft.com/en-us/library/windows/desktop/ms630323(v=vs.85).aspx
                    // 210002, FEEDER_JAM https://msdn.microsoft.com/en-us/library/windows/desktop/ms630324(v=vs.85).aspx
                    // Source: https://msdn.microsoft.com/en-us/library/windows/desktop/dd407040(v=vs.85).aspx
                    // Other unknown error codes may occur

                    string errorMessage;
                    // The feeder state is read from the ending of the exception message, so the
                    // empty and jammed checks depend on the code being the last text in it.
                    if (exc.Message.EndsWith("210003"))
                    {                        
                        errorMessage = TextResources.FeederEmptyErrorMessage;
                    }
                    else if (exc.Message.EndsWith("210002"))
                    {
                        errorMessage = TextResources.FeederJammedErrorMessage;
                    }
                    else
                    {
                        errorMessage = TextResources.ScannerUnknownErrorMessage;
                    }

                    // With no subscriber to Error, the failure is silent and the caller sees only
                    // the null result.
                    OnError(errorMessage);

                }
            }
            return resultImage;
        }

        public Bitmap ScanDocument()
        {
            WIA.CommonDialog dialog = new WIA.CommonDialog();

            // The common UI is off, so the first scanner is used without asking; with CancelError
            // false a cancelled acquisition gives a null image, and then a null bitmap is returned.
            ImageFile image = dialog.ShowAcquireImage(
                DeviceType: WiaDeviceType.ScannerDeviceType,
                Intent: WiaImageIntent.ColorIntent,
                Bias: WiaImageBias.MaximizeQuality,
                FormatID: "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}", //wiaFormatJPEG
                AlwaysSelectDevice: false, UseCommonUI: false,
                CancelError: false);

            byte[] imageDataArray = image?.FileData.get_BinaryData();
            
            return CreateMemorySafeBitmap(imageDataArray);
        }


        /// <summary>
        /// Returns null for a null or empty array; the stream may be closed after this returns
        /// because the bitmap is copied.
        /// </summary>
        private static Bitmap CreateMemorySafeBitmap(byte[] byteArray)
        {
            Bitmap bitmap = null;

            if(byteArray != null && byteArray.Length > 0)
            {
                using (MemoryStream stream = new MemoryStream(byteArray))
                {
                    bitmap = CreateMemorySafeBitmap(stream);
                }
            }

            return bitmap;
        }

        /// <summary>
        /// The bitmap built on the stream is disposed once it has been copied, so the returned
        /// bitmap does not hold the stream open.
        /// </summary>
        public static Bitmap CreateMemorySafeBitmap(System.IO.Stream stream)
        {
            // COMMENT: If we create the Bitmap by passing the stream object directly, the image will keep hold the stream. The image will not know about the file name 
            // so it can not release the memory for you.
            // So to properly get back the memory you should dispose the Bitmap object. 
            var source = new Bitmap(stream);

            // The copy must happen before the source bitmap is disposed.
            var bitmap = CopyBitmap(source);

            source.Dispose();
            return bitmap;
        }

        // The resoltion is lost by creating the bitmap from this way. We need to copy the bitmap bits.
        public static Bitmap CopyBitmap(Bitmap img)
        {
            Bitmap bitmap = null;


            if (img != null)
            {
                // COMMENT: I don't know if we need lock the bitmap object. When we clone the bitmap object, do we need to make sure that
                // the bitmap data is not modified?
                lock (img)
                {
                    // COMMENT: Copy here.
                    // A new bitmap copies the pixels, where Clone would share the source
                    // that may be decoded later from a closed stream. The source resolution is
                    // applied explicitly so the scanned dpi carries over to the copy.
                    bitmap = new Bitmap(img);
                    // COMMENT: I do not kown why the resolution is lost after copying the bitmap data.
                    bitmap.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                }
            }

            return bitmap;
        }

    }
}
