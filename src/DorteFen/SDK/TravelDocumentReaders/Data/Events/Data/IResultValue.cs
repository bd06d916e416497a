namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.Data
{
    /// <summary>
    /// Marks a payload of ResultReadyEventArgs; ResultType tells which kind it is.
    /// </summary>
    public interface IResultValue
    {
    }
}
