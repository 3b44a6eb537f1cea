using System;

namespace Brarovo.Common
{
    /// <summary>
    /// Marks a property that starts empty and must be set before the object is used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NeedToBeSetAttribute : Attribute
    {
    }
}
