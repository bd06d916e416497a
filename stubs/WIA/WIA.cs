// Stand-in for the WIA scripting library (Windows Image Acquisition, a COM library) and the flatbed
// scanner behind it; neither exists on this machine. The scanner is the folder named by the
// environment variable SCANNER_SAMPLE, whose WHITE.JPG is the page on its glass; with the variable
// unset no scanner is connected. Only the members that WIAWrapper calls are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace WIA
{
    public enum WiaDeviceType
    {
        ScannerDeviceType = 1
    }

    public enum WiaImageIntent
    {
        ColorIntent = 1,
        GrayscaleIntent = 2,
        TextIntent = 4
    }

    public enum WiaImageBias
    {
        MaximizeQuality = 131072
    }

    public class CommonDialog
    {
        public Device ShowSelectDevice(WiaDeviceType DeviceType, bool AlwaysSelectDevice, bool CancelError)
        {
            var folder = Environment.GetEnvironmentVariable("SCANNER_SAMPLE");
            if (string.IsNullOrEmpty(folder))
            {
                throw new COMException("No WIA scanner is connected.");
            }
            return new Device(folder);
        }

        public ImageFile ShowAcquireImage(WiaDeviceType DeviceType, WiaImageIntent Intent, WiaImageBias Bias, string FormatID,
            bool AlwaysSelectDevice, bool UseCommonUI, bool CancelError)
        {
            return (ImageFile)ShowSelectDevice(DeviceType, AlwaysSelectDevice, CancelError).Items[1].Transfer(FormatID);
        }
    }

    public class Device
    {
        public Device(string folder)
        {
            Properties = new Properties();
            Items = new Items(new Item(folder));
        }

        public Properties Properties { get; }

        public Items Items { get; }
    }

    public class Items
    {
        private readonly List<Item> items;

        public Items(params Item[] items)
        {
            this.items = new List<Item>(items);
        }

        /// <summary>
        /// WIA counts items from 1.
        /// </summary>
        public Item this[int index] => items[index - 1];
    }

    /// <summary>
    /// The scanner's flatbed item. It has the properties intent (6146), resolution (6147, 6148), start
    /// point (6149, 6150) and extent in pixels (6151, 6152), and keeps what is set on them.
    /// </summary>
    public class Item
    {
        private const int HorizontalResolutionId = 6147;
        private const int VerticalResolutionId = 6148;
        private const int HorizontalExtentId = 6151;
        private const int VerticalExtentId = 6152;
        private const int DefaultResolution = 100;
        private readonly string folder;

        public Item(string folder)
        {
            this.folder = folder;
            Properties = new Properties();
            for (var propertyId = 6146; propertyId <= VerticalExtentId; propertyId++)
            {
                Properties.Add(new Property(propertyId));
            }
        }

        public Properties Properties { get; }

        /// <summary>
        /// Scans the page, scaled to the extent set and at the resolution set (else the whole page at
        /// 100 dpi), in the format whose GUID is given; WIA's format
        /// GUIDs are those of System.Drawing's image formats. No page throws WIA's feeder-empty code.
        /// </summary>
        public object Transfer(string FormatID)
        {
            var pagePath = Path.Combine(folder, "WHITE.JPG");
            if (!File.Exists(pagePath))
            {
                throw new COMException("Exception from HRESULT: 0x80210003", unchecked((int)0x80210003));
            }
            using (var page = new Bitmap(pagePath))
            using (var scan = new Bitmap(page, Setting(HorizontalExtentId, page.Width), Setting(VerticalExtentId, page.Height)))
            using (var stream = new MemoryStream())
            {
                var horizontalResolution = Setting(HorizontalResolutionId, DefaultResolution);
                var verticalResolution = Setting(VerticalResolutionId, DefaultResolution);
                scan.SetResolution(horizontalResolution, verticalResolution);
                scan.Save(stream, new ImageFormat(new Guid(FormatID)));
                return new ImageFile(WithJfifResolution(stream.ToArray(), horizontalResolution, verticalResolution));
            }
        }

        /// <summary>
        /// A scanner's JPEG carries its resolution in the JFIF header, which System.Drawing under Mono
        /// leaves unset; other data is returned as it is.
        /// </summary>
        private static byte[] WithJfifResolution(byte[] data, int horizontalResolution, int verticalResolution)
        {
            if (data.Length > 17 && Encoding.ASCII.GetString(data, 6, 5) == "JFIF\0")
            {
                data[13] = 1; // dots per inch
                data[14] = (byte)(horizontalResolution >> 8);
                data[15] = (byte)horizontalResolution;
                data[16] = (byte)(verticalResolution >> 8);
                data[17] = (byte)verticalResolution;
            }
            return data;
        }

        private int Setting(int propertyId, int whenUnset)
        {
            var value = Properties.Find(property => property.PropertyID == propertyId).get_Value();
            return value == null ? whenUnset : Convert.ToInt32(value);
        }
    }

    public class Properties : List<Property>
    {
    }

    public class Property
    {
        private object value;

        public Property(int propertyId)
        {
            PropertyID = propertyId;
        }

        public int PropertyID { get; }

        public object get_Value()
        {
            return value;
        }

        public void set_Value(ref object Value)
        {
            value = Value;
        }
    }

    public class ImageFile
    {
        public ImageFile(byte[] fileData)
        {
            FileData = new Vector(fileData);
        }

        public Vector FileData { get; }
    }

    public class Vector
    {
        private readonly byte[] binaryData;

        public Vector(byte[] binaryData)
        {
            this.binaryData = binaryData;
        }

        public byte[] get_BinaryData()
        {
            return binaryData;
        }
    }
}
