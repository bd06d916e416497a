/*
 * Contract that exposes only connecting and clearing; Scan is not part of it.
 */
namespace DorteFen.SDK.GenericDocumentReader.Lite
{
    public interface IDocumentReader
    {
        void Connect();

        void Clean();
    }
}
