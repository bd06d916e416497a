/*
 * Event delegate for image-ready callbacks, carrying the light index and page index that the
 * reader reports.
 */
namespace READERDEMO
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TypeIdentifier("298595a7-a986-404b-9642-d0a37f2ee681", "READERDEMO.IRegulaReaderEvents_OnImageReadyEventHandler")]
    public delegate void IRegulaReaderEvents_OnImageReadyEventHandler([In] int ALight, [In] int APageIndex);
}
