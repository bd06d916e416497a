/*
 * Signals a scanner initialization failure with a fixed message, optionally wrapping the exception
 * that caused it.
 */
using System;
using System.Runtime.Serialization;

namespace DorteFen.Devices.Abstractions;

[Serializable]
public class ScannerInitializationException : Exception
{
    public ScannerInitializationException() : base("An error has ocurred while initializing the selected scanner")
    {
    }

    public ScannerInitializationException(Exception inner) : base(
        "An error has ocurred while initializing the selected scanner", inner)
    {
    }

    /// <summary>
    /// Rebuilds the exception from serialized data; together with [Serializable] it lets the
    /// exception be serialized.
    /// </summary>
    protected ScannerInitializationException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
