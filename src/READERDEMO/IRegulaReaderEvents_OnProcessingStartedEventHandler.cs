/*
 * Parameterless event delegate that the reader invokes when processing starts; its handler raises
 * verification-started.
 */
namespace READERDEMO
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TypeIdentifier("298595a7-a986-404b-9642-d0a37f2ee681", "READERDEMO.IRegulaReaderEvents_OnProcessingStartedEventHandler")]
    public delegate void IRegulaReaderEvents_OnProcessingStartedEventHandler();
}
