/*
 * Pairs a CultureInfo with an optional ResourceManager, exposing its names, a format provider and
 * string lookup. Without a resource manager, either from construction or after Release, GetString
 * returns the key it was given. Instances sort by DisplayName, which lets SupportedCultureManager
 * order its list.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Text;

namespace LanguageHelper
{
    public class SupportedCultureInfo : IComparable<SupportedCultureInfo>
    {
        private ResourceManager mResourceManager;

        public CultureInfo Culture { get; }

        public IFormatProvider FormatProvider
        {
            get { return Culture; }
        }

        public string DisplayName
        {
            get
            {
                CultureInfo culture = Culture;
                return culture?.DisplayName;
            }
        }

        public string NativeName
        {
            get
            {
                CultureInfo culture = Culture;
                if (culture != null)
                {
                    StringBuilder sb = new StringBuilder(culture.NativeName);
                    // Only the first character is upper-cased, e.g. "español (España)" becomes
                    // "Español (España)".
                    sb[0] = char.ToUpper(culture.NativeName[0]);
                    return sb.ToString();
                }
                return null;
            }
        }

        public SupportedCultureInfo(CultureInfo culture, ResourceManager resourceManager)
        {
            Culture = culture;

            mResourceManager = resourceManager;
        }

        public string GetString(string name)
        {
            if (mResourceManager != null)
            {
                // Looks the name up for the current UI culture.
                return mResourceManager.GetString(name);
            }
            return name;
        }

        public string GetString(string name, CultureInfo culture)
        {
            if (mResourceManager != null)
            {
                return mResourceManager.GetString(name, culture);
            }
            return name;
        }

        public void Release()
        {
            if (mResourceManager != null)
            {
                mResourceManager.ReleaseAllResources();
                // Clearing the field makes a second Release do nothing and sends later GetString
                // calls to the key fallback.
                mResourceManager = null;
            }
        }

        public override string ToString()
        {
            return Culture?.NativeName;
        }

        /// <summary>
        /// A null other sorts before this instance, and an instance whose DisplayName is null sorts
        /// first.
        /// </summary>
        public int CompareTo(SupportedCultureInfo other)
        {
            if (other == null)
            {
                return 1;
            }

            string displayName = DisplayName;
            if (displayName == null)
            {
                return -1;
            }

            string otherDisplayName = other.DisplayName;
            // Culture-sensitive string comparison; a null other.DisplayName compares as smaller,
            // so the result is positive.
            return displayName.CompareTo(otherDisplayName);
        }
    }
}
