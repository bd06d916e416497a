/*
 * MRZ part for templates; adds nothing, passing raw data to MRZ.
 */
namespace DorteFen.SDK.Models
{
    public class TemplateMRZ : MRZ
    {
        public TemplateMRZ(string rawData) : base(rawData)
        {
        }
    }
}
