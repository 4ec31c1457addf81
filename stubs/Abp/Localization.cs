// Stand-in for LocalizableString of Volo.Abp.Localization, which is not served here: a name that is
// resolved against its resource type through Microsoft.Extensions.Localization.
using System;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.Localization
{
    public class LocalizableString(Type resourceType, string name)
    {
        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString(typeof(TResource), name);
        }

        public LocalizedString Localize(IStringLocalizerFactory stringLocalizerFactory)
        {
            return stringLocalizerFactory.Create(resourceType)[name];
        }
    }
}
