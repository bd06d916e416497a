namespace DorteFen.SDK.RegulaDocumentReader.Lite
{
    /// <summary>
    /// Callers that hold only this interface can connect and clean but cannot start a scan.
    /// </summary>
    public interface IDocumentReader
    {
        /// <summary>
        /// this method is used to connect the document reader
        /// in case of using embedded method in sdk, it is unnecessary
        /// </summary>
        void Connect();

        /// <summary>
        /// this method is used to reset memory to tis original state
        /// </summary>
        void Clean();
    }
}
