// Stand-in for the CSJ2K JPEG 2000 library, which no package registry serves here. It holds only the
// members MockFactory names; no served package decodes JPEG 2000 on net48, so decoding throws.
using System;

namespace CSJ2K
{
    public static class J2kImage
    {
        public static Util.PortableImage FromBytes(byte[] source, j2k.util.ParameterList parameters)
        {
            throw new NotSupportedException("JPEG 2000 decoding is not available: CSJ2K is a stand-in here.");
        }
    }
}

namespace CSJ2K.Util
{
    public static class BitmapImageCreator
    {
        public static void Register()
        {
        }
    }

    public class PortableImage
    {
        public T As<T>()
        {
            throw new NotSupportedException("JPEG 2000 decoding is not available: CSJ2K is a stand-in here.");
        }
    }
}

namespace CSJ2K.j2k.util
{
    public class ParameterList
    {
    }
}
