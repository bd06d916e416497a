/*
 * Holds one scanned page: a name fixed at construction, optional image bytes for visible, infrared
 * and ultraviolet light, and optional MRZ text with a flag.
 */
namespace DorteFen.Devices.Abstractions.Models;

public class ScannedDocumentPage
{
    public ScannedDocumentPage(string name)
    {
        Name = name;
    }
    
    public string Name { get; set; }
    public byte[]? Visual { get; set; }
    public byte[]? Infrared { get; set; }
    public byte[]? Ultraviolet { get; set; }
    public bool HasMRZ { get; set; }
    public string? MRZ { get; set; }
}
