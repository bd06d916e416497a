/*
 * Keys for document data items, from image variants (visual, infrared, ultraviolet, high
 * resolution, anonymized) through MRZ, chip, licence, visa and address fields. No member is given
 * an explicit value, so each takes its position counted from zero, and TextResourceTypes copies
 * many of these numbers by cast.
 */
namespace DorteFen.SDK.Models.Enums
{
    /// <summary>
    /// Values are positional: None is 0, OCRField is 19, Section is 142 and the last member,
    /// VerificationTemplateId, is 144. Inserting, removing or reordering a member shifts every
    /// later value, and with it each TextResourceTypes member cast from one, changing any number
    /// already stored or sent.
    /// </summary>
    public enum DataKey
    {
        None,

        Visual,

        InfraRed,

        UltraViolet,

        Laminate3M,

        VisualHighRes,

        InfraRedHighRes,

        UltraVioletHighRes,

        IPI,

        Portrait,

        Fingerprint,

        Identification,

        Anonymized,

        AnonymizedVisual,

        AnonymizedInfraRed,

        AnonymizedUltraViolet,

        MrzImage,

        SignatureImage,

        Barcode2D,

        /// <summary>
        /// OCRField (19) is the first key that TextResourceTypes mirrors; the keys from Visual to
        /// Barcode2D have no counterpart there.
        /// </summary>
        OCRField,

        DocumentType,

        IssuingState,

        Name,

        Surname,

        DocumentNumber,

        DocumentNumberCheckDigit,

        Nationality,

        DateOfBirth,

        DateOfBirthCheckDigit,

        Sex,

        DateOfExpiry,

        DateOfExpiryCheckDigit,

        OptionalData,

        OptionalDataCheckDigit,

        CompositeCheckDigit,

        MrzRawData,

        FullName,

        NumberOfOtherNames,

        OtherName,

        PersonalNumber,

        FullDateOfBirth,

        PlaceOfBirth,

        PermanentAddress,

        Telephone,

        Profession,

        Title,

        PersonalSummary,

        ProofOfCitizenship,

        OtherValidTDNumbers,

        CustodyInformation,

        IssuingAuthority,

        FullDateOfIssue,

        NumberOfOtherPeople,

        NameOfOtherPerson,

        Observations,

        TaxOrExitRequirements,

        ImageFront,

        ImageRear,

        DateTimeOfDocumentPersonalization,

        SerialNumberPersonalizationSystem,

        Address,

        /// <summary>
        /// AddressCity (61) and Address_City (91, further down) are separate members with different
        /// values.
        /// </summary>
        AddressCity,

        MRZ_Type,

        Mothers_Name,

        Height,

        Weight,

        Eyes_Color,

        Hair_Color,

        Donor,

        Social_Security_Number,

        DL_Class,

        DL_Endorsed,

        DL_Restriction_Code,

        DL_Under_21_Date,

        Invitation_Number,

        Visa_ID,

        Visa_Class,

        Visa_SubClass,

        MRZ_String1,

        MRZ_String2,

        MRZ_String3,

        Document_Class_Name,

        Place_of_Issue,

        Invitation_Number_Checksum,

        Surname_And_Given_Names_Checksum,

        Visa_Valid_Until_Checksum,

        Name_Suffix,

        Name_Prefix,

        Date_of_Issue_Checksum,

        Date_of_Issue_CheckDigit,

        Address_Street,

        Address_City,

        Address_Jurisdiction_Code,

        Address_Postal_Code,

        Invitation_Number_CheckDigit,

        Surname_And_Given_Names_CheckDigit,

        Visa_Valid_Until_CheckDigit,

        Permit_DL_Class,

        Permit_Identifier,

        Permit_Date_of_Issue,

        Permit_Restriction_Code,

        Permit_Endorsed,

        Issue_Timestamp,

        Number_of_Duplicates,

        Medical_Indicator_Codes,

        Non_Resident_Indicator,

        Visa_Type,

        Visa_Valid_From,

        Visa_Valid_Until,

        Duration_of_Stay,

        Day,

        Month,

        Year,

        Unique_Customer_Identifier,

        Commercial_Vehicle_Codes,

        AKA_Date_of_Birth,

        AKA_Social_Security_Number,

        AKA_Surname,

        AKA_Given_Names,

        AKA_Name_Suffix,

        AKA_Name_Prefix,

        Mailing_Address_Street,

        Mailing_Address_City,

        Mailing_Address_Jurisdiction_Code,

        Mailing_Address_Postal_Code,

        Audit_Information,

        Inventory_Number,

        Race_Ethnicity,

        Jurisdiction_Vehicle_Class,

        Jurisdiction_Endorsement_Code,

        Jurisdiction_Restriction_Code,

        Fathers_Name,

        FieldFromMRZ,

        IssuingAuthority_code,

        MRZ_Strings_With_Correct_CheckSums,

        IssuingAuthorityNetherlands,

        Date_Of_Registration,

        Age,

        Folio_Number,

        Voter_Key,

        Address_Municipality,

        Address_Location,

        Section,

        /// <summary>
        /// VerificationTemplateName (143) and VerificationTemplateId (144) have the same numbers as
        /// TextResourceTypes.PNR_Code and Airport_Code_From, which continue counting after Section
        /// there.
        /// </summary>
        VerificationTemplateName,

        VerificationTemplateId
    }
}
