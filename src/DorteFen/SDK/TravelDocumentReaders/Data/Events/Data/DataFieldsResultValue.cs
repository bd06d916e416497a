/*
 * Wraps a batch of extracted data fields with one source tag so a ResultReadyEventArgs can hand
 * them on as an IResultValue.
 */
using DorteFen.SDK.TravelDocumentReaders.Data.Enums;
using System.Collections.Generic;

namespace DorteFen.SDK.TravelDocumentReaders.Data.Events.Data
{
    /// <summary>
    /// Data acquired from MRZ/OCR/RFID/Barcode
    /// </summary>
    public class DataFieldsResultValue : IResultValue
    {
        /// <summary>
        /// Data fetched by OCR
        /// </summary>
        public IList<DocumentDataField> OcrFields { get; set; }

        public DocumentSource Source { get; set; }

        /// <summary>
        /// Stores the list reference itself, so later changes to that list show through; this batch
        /// Source is kept apart from each field's own Source.
        /// </summary>
        public DataFieldsResultValue(IList<DocumentDataField> ocrFields, DocumentSource source)
        {
            OcrFields = ocrFields;
            Source = source;
        }
    }
}
