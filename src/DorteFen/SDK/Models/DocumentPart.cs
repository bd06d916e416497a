/*
 * Holds a name, set once by the constructor and read-only afterward.
 */
namespace DorteFen.SDK.Models
{
    public class DocumentPart
    {
        public string Name { get; }

        public DocumentPart(string name)
        {
            Name = name;
        }
    }
}
