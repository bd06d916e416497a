/*
 * Prepares the scanner's flatbed item before a transfer by picking the device's first item and
 * writing seven properties on it: the intent mapped from the capture type, then resolution, start
 * point and extent taken from the wrapper's fields. Every write goes through SetProperty, which
 * looks the property up by ID and sets it. SetDeviceProperty offers the same write for
 * device-level properties.
 */
using WIA;

namespace WIAWrapper
{
    public partial class WIAWrapper
    {
        /// <summary>
        /// WIA's item property IDs, in order: intent, horizontal and vertical resolution, start
        /// point and extent.
        /// </summary>
        private const int ITEM_PROPERTY_CURRENT_INTENT_ID = 6146;
        private const int ITEM_PROPERTY_HORIZONTAL_RESOLUTION_ID = 6147;
        private const int ITEM_PROPERTY_VERTICAL_RESOLUTION_ID = 6148;
        private const int ITEM_PROPERTY_HORIZONTAL_START_ID = 6149;
        private const int ITEM_PROPERTY_VERTICAL_START_ID = 6150;
        private const int ITEM_PROPERTY_HORIZONTAL_EXTENT_ID = 6151;
        private const int ITEM_PROPERTY_VERTICAL_EXTENT_ID = 6152;

        /// <summary>
        /// Takes the device's scan item and sets on it the intent for the capture type, then the
        /// resolution, start point and extent that Initialize stored.
        /// </summary>
        private Item ItemObjectReturnedFromInitializingScanner(ref Device device, string captureType)
        {
            // WIA item collections count from 1, so this is the first and only flatbed item.
            var item = device.Items[1];
            SetProperty(item.Properties, ITEM_PROPERTY_CURRENT_INTENT_ID, (int)GetImageIntent(captureType));
            SetProperty(item.Properties, ITEM_PROPERTY_HORIZONTAL_RESOLUTION_ID, _dpi);
            SetProperty(item.Properties, ITEM_PROPERTY_VERTICAL_RESOLUTION_ID, _dpi);
            // The start points are truncated by the int cast, so 0.9 becomes 0, while the extents
            // below are rounded.
            SetProperty(item.Properties, ITEM_PROPERTY_HORIZONTAL_START_ID, (int)_xStartPoint);
            SetProperty(item.Properties, ITEM_PROPERTY_VERTICAL_START_ID, (int)_yStartPoint);
            // Extents are pixel counts; at 100 dpi the tests' 8.25 × 11.65 inch page gives 825 ×
            // 1165. Math.Round rounds halves to even, so 1164.5 gives 1164.
            SetProperty(item.Properties, ITEM_PROPERTY_HORIZONTAL_EXTENT_ID, (int)System.Math.Round(_width));
            SetProperty(item.Properties, ITEM_PROPERTY_VERTICAL_EXTENT_ID, (int)System.Math.Round(_length));
            return item;
        }

        private static WiaImageIntent GetImageIntent(string captureType)
        {
            // Matching is exact: "BlackAndWhite" and "GreyScale" pick their intents, and anything
            // else, including "Color", a different case or null, falls back to color.
            switch (captureType)
            {
                case "BlackAndWhite":
                    return WiaImageIntent.TextIntent;
                case "GreyScale":
                    return WiaImageIntent.GrayscaleIntent;
                default:
                    return WiaImageIntent.ColorIntent;
            }
        }

        public static void SetDeviceProperty(Device device, int propertyId, object value)
        {
            SetProperty(device.Properties, propertyId, value);
        }

        private static void SetProperty(Properties properties, int propertyId, object value)
        {
            // set_Value takes its argument by ref, which is why the parameter itself is passed.
            FindProperty(properties, propertyId).set_Value(ref value);
        }
    }
}
