using System;
using System.ComponentModel;
using System.Resources;

namespace Brarovo.Framework.Localization
{
    /// <summary>
    /// A display name read from a resource class by key, in the current UI culture.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly ResourceManager resourceManager;
        private readonly string resourceKey;

        public LocalizedDisplayNameAttribute(Type resourceType, string resourceKey)
        {
            resourceManager = new ResourceManager(resourceType);
            this.resourceKey = resourceKey;
        }

        public override string DisplayName
        {
            get { return resourceManager.GetString(resourceKey) ?? resourceKey; }
        }
    }
}
