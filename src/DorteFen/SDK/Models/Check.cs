/*
 * Empty model class declaring no members, so instances carry no data.
 */
using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    public class Check
    {
    }
}
