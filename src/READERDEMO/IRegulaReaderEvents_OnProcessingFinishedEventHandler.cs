/*
 * Parameterless event delegate that the reader invokes when processing finishes; the RFID results
 * are read in its handler.
 */
namespace READERDEMO
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TypeIdentifier("298595a7-a986-404b-9642-d0a37f2ee681", "READERDEMO.IRegulaReaderEvents_OnProcessingFinishedEventHandler")]
    public delegate void IRegulaReaderEvents_OnProcessingFinishedEventHandler();
}
