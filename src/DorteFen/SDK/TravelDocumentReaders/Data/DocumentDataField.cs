/*
 * Models one extracted document value as a key, a normalized name and the source it was read from,
 * with text and date subclasses carrying the value itself; DocumentCapturedData.DataFields and
 * DataFieldsResultValue hold them through the abstract base.
 */
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;

namespace DorteFen.SDK.TravelDocumentReaders.Data
{
    public abstract class DocumentDataField
    {
        /// <summary>
        /// Key for mapping data to user interface
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Data source
        /// </summary>
        public DocumentSource Source { get; set; }
        ///<summary>
        ///  Normalized Name of data field
        ///</summary>
        public string Name { get; set; }

        /// <summary>
        /// Assigns the three shared properties as given, with no checks, so a null key or name is
        /// simply stored.
        /// </summary>
        public DocumentDataField(string key, string name, DocumentSource source)
        {
            Key = key;
            Source = source;
            Name = name;
        }
    }

    public class TextDocumentDataField : DocumentDataField
    {
        public string Value { get; set; }
        
        public TextDocumentDataField(string key, string name, DocumentSource source, string value) : base(key, name, source)
        {
            Value = value;
        }
    }

    public class DateDocumentDataField : DocumentDataField
    {
        public System.DateTime Value { get; set; }

        public DateDocumentDataField(string key, string name, DocumentSource source, System.DateTime value) : base(key, name, source)
        {
            Value = value;
        }
    }
}
