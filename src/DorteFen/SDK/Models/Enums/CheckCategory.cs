/*
 * Categories of document checks; CheckingResult.Category holds one of these values.
 */
namespace DorteFen.SDK.Models.Enums
{
    public enum CheckCategory
    {
        Identification,

        DataFormat,

        DataIntegrity,

        SecurityFeatures,

        Biometrics,

        ChipSecurity,
    }
}
