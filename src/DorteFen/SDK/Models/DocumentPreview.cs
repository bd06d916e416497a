using System;

namespace DorteFen.SDK.Models
{
    /// <summary>
    /// A candidate template from identification. Instances order by Probability, so sorting a list
    /// puts the least likely match first.
    /// </summary>
    public class DocumentPreview : IComparable<DocumentPreview>
    {
        /// <summary>
        /// Returns the template Id of the selected template.
        /// </summary>
        public int TemplateId { get; set; }

        /// <summary>
        /// Gets the probability (0.0-1.0) of the matched template.
        /// </summary>
        public double Probability { get; set; }

        /// <summary>
        /// Gets the name of the template.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the country name of the white label.
        /// </summary>
        public string CountryName { get; set; }

        /// <summary>
        /// Gets ISO 3166-1 alpha-3 country code for the white label.
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets the key of the document type.
        /// </summary>
        public string DocumentTypeKey { get; set; }

        /// <summary>
        /// Indicates whether this template has MRZ.
        /// </summary>
        public bool HasMrz { get; set; }

        /// <summary>
        /// Indicates whether this template has Barcode.
        /// </summary>
        public bool HasBarcode { get; set; }

        /// <summary>
        /// Indicates whether this template has CHIP.
        /// </summary>
        public bool HasChip { get; set; }

        /// <summary>
        /// Gets an image of the front of the document according to the template.
        /// </summary>
        public TemplateImage Front { get; set; }

        /// <summary>
        /// Gets an image of the back of the document according to the template.
        /// </summary>
        public TemplateImage Back { get; set; }

        /// <summary>
        /// Other must not be null, because Probability is read from it without a check. The order
        /// depends only on Probability, so two previews with equal probability compare as 0 even
        /// when their templates differ. For example, 0.42 against 0.87 gives -1.
        /// </summary>
        public int CompareTo(DocumentPreview other)
        {
            return this.Probability.CompareTo(other.Probability);
        }
    }
}
