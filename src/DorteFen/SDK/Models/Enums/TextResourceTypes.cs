/*
 * Names the text values a checked document can yield, used as keys of CheckingData.DocumentData.
 * Most members take their number from the DataKey member of the same meaning by cast, so the two
 * enums agree numerically there. The boarding pass members at the end have no DataKey counterpart
 * and are numbered by position after Section.
 */
namespace DorteFen.SDK.Models.Enums
{
    public enum TextResourceTypes
    {
        /// <summary>
        /// None gets 0 implicitly, the same number as DataKey.None.
        /// </summary>
        None,

        OCRField = (int)DataKey.OCRField,

        DocumentType = (int)DataKey.DocumentType,

        IssuingState = (int)DataKey.IssuingState,

        Name = (int)DataKey.Name,

        Surname = (int)DataKey.Surname,

        DocumentNumber = (int)DataKey.DocumentNumber,

        DocumentNumberCheckDigit = (int)DataKey.DocumentNumberCheckDigit,

        Nationality = (int)DataKey.Nationality,

        DateOfBirth = (int)DataKey.DateOfBirth,

        DateOfBirthCheckDigit = (int)DataKey.DateOfBirthCheckDigit,

        Sex = (int)DataKey.Sex,

        DateOfExpiry = (int)DataKey.DateOfExpiry,

        DateOfExpiryCheckDigit = (int)DataKey.DateOfExpiryCheckDigit,

        OptionalData = (int)DataKey.OptionalData,

        OptionalDataCheckDigit = (int)DataKey.OptionalDataCheckDigit,

        CompositeCheckDigit = (int)DataKey.CompositeCheckDigit,

        MrzRawData = (int)DataKey.MrzRawData,

        FullName = (int)DataKey.FullName,

        /// <summary>
        /// DocumentHolderFullName and FullName both equal DataKey.FullName (36), so they are one
        /// value: a dictionary keyed on this enum holds a single entry for both, and ToString on
        /// that value may give either name.
        /// </summary>
        DocumentHolderFullName = (int)DataKey.FullName,

        NumberOfOtherNames = (int)DataKey.NumberOfOtherNames,

        OtherNames = (int)DataKey.OtherName,

        PersonalNumber = (int)DataKey.PersonalNumber,

        PlaceOfBirth = (int)DataKey.PlaceOfBirth,

        PermanentAddress = (int)DataKey.PermanentAddress,

        Telephone = (int)DataKey.Telephone,

        Profession = (int)DataKey.Profession,

        Title = (int)DataKey.Title,

        PersonalSummary = (int)DataKey.PersonalSummary,

        OtherValidTdNumbers = (int)DataKey.OtherValidTDNumbers,

        CustodyInformation = (int)DataKey.CustodyInformation,

        IssuingAuthority = (int)DataKey.IssuingAuthority,

        FullDateOfIssue = (int)DataKey.FullDateOfIssue,

        NumberOfOtherPeople = (int)DataKey.NumberOfOtherPeople,

        OtherPeopleName = (int)DataKey.NameOfOtherPerson,

        Observations = (int)DataKey.Observations,

        TaxOrExitRequirements = (int)DataKey.TaxOrExitRequirements,

        DateTimeOfDocumentPersonalization = (int)DataKey.DateTimeOfDocumentPersonalization,

        SerialNumberPersonalizationSystem = (int)DataKey.SerialNumberPersonalizationSystem,

        Height = (int)DataKey.Height,
        
        Address_Jurisdiction_Code = (int)DataKey.Address_Jurisdiction_Code,
        
        MRZ_Strings_With_Correct_CheckSums = (int)DataKey.MRZ_Strings_With_Correct_CheckSums,
        
        IssuingAuthorityNetherlands = (int)DataKey.IssuingAuthorityNetherlands,
        
        Date_Of_Registration = (int)DataKey.Date_Of_Registration,
        
        Age = (int)DataKey.Age,
        
        Folio_Number = (int)DataKey.Folio_Number,
        
        Voter_Key = (int)DataKey.Voter_Key,
        
        Address_Municipality = (int)DataKey.Address_Municipality,
        
        Address_Location = (int)DataKey.Address_Location,
        
        Section = (int)DataKey.Section,

        /// <summary>
        /// Returns code to identify the boarding pass.
        /// </summary>
        PNR_Code,

        /// <summary>
        /// Without explicit values these continue from Section (142): PNR_Code above is 143,
        /// Airport_Code_From 144 and Date_of_Issue_Boarding_Pass 149. Any change to
        /// DataKey.Section's position moves all of them as well.
        /// </summary>
        Airport_Code_From,

        Airport_Code_To,

        Flight_Number,

        Flight_Date,

        Seat_Number,

        Date_of_Issue_Boarding_Pass
    }
}
