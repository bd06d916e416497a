/*
 * Empty model class with no members; Template holds a collection of these.
 */
using System;
using DorteFen.SDK.Models.Enums;

namespace DorteFen.SDK.Models
{
    public class Action
    {
    }
}
