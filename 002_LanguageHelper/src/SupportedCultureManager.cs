/*
 * Finds the supported cultures by loading a resource assembly, by default Languages.dll next to
 * the executing assembly. It creates a ResourceManager for each manifest resource and keeps only
 * those that define a CultureName string. The results are sorted by display name. DefaultCulture
 * prefers the culture matching the machine's current culture, then en-US, and is otherwise null.
 * Disposing releases every resource manager and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;

namespace LanguageHelper
{
    public class SupportedCultureManager : IDisposable
    {
        private const string mCultureResourcesFileNameDefault = "Languages.dll";
        private const string mCultureResourcesCultureNameField = "CultureName";
        private const string mDefaultCultureName = "en-US";

        private bool mIsDisposed;

        public readonly SupportedCultureInfo DefaultCulture;

        public readonly List<SupportedCultureInfo> SupportedCultures = new List<SupportedCultureInfo>();

        public SupportedCultureManager(string cultureResourcesFileName = null)
        {
            if (string.IsNullOrWhiteSpace(cultureResourcesFileName))
            {
                cultureResourcesFileName = mCultureResourcesFileNameDefault;
            }

            // Only a bare file name is resolved against the executing assembly's folder, e.g.
            // "Languages.dll" becomes "<app folder>\Languages.dll"; a name that already has a
            // directory part is used as given.
            if (string.IsNullOrEmpty(Path.GetDirectoryName(cultureResourcesFileName)))
            {
                string startupPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (!string.IsNullOrEmpty(startupPath))
                {
                    cultureResourcesFileName = Path.Combine(startupPath, cultureResourcesFileName);
                }
            }

            // Without the file, SupportedCultures stays empty and DefaultCulture stays null.
            if (!File.Exists(cultureResourcesFileName))
            {
                return;
            }

            Assembly cultureResources = Assembly.LoadFile(cultureResourcesFileName);

            string[] availableCultures = cultureResources.GetManifestResourceNames();

            string currentCultureName = CultureInfo.CurrentCulture.Name; //returns format like "en-US" as name.

            SupportedCultureInfo defaultCulture = null;
            SupportedCultureInfo currentCulture = null;
            foreach (string availableCulture in availableCultures)
            {
                // The manifest name minus ".resources" is the base name ResourceManager expects,
                // e.g. "Lang.de.resources" becomes "Lang.de".
                ResourceManager cultureResourceManager = new ResourceManager(availableCulture.Replace(".resources", string.Empty), cultureResources);
                // Resources without a CultureName entry are skipped, and their manager is
                // discarded.
                string cultureName = cultureResourceManager.GetString(mCultureResourcesCultureNameField);
                if (cultureName != null)
                {
                    // If the format is wrong, an error can be generated.
                    SupportedCultureInfo supportedCulture = new SupportedCultureInfo(new CultureInfo(cultureName), cultureResourceManager);

                    SupportedCultures.Add(supportedCulture);

                    // Matching ignores case, so "EN-us" also counts as the default.
                    if (mDefaultCultureName.Equals(cultureName, StringComparison.OrdinalIgnoreCase))
                    {
                        defaultCulture = supportedCulture;
                    }

                    if (currentCultureName.Equals(cultureName, StringComparison.OrdinalIgnoreCase))
                    {
                        currentCulture = supportedCulture;
                    }
                }
            }

            // Sorts by DisplayName through SupportedCultureInfo.CompareTo.
            SupportedCultures.Sort();

            // An exact name match with the current culture wins; e.g. on a "de-AT" machine with
            // only de-DE and en-US resources, en-US is chosen.
            DefaultCulture = currentCulture ?? defaultCulture;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls do nothing.
            if (mIsDisposed)
            {
                return;
            }

            // Resource managers are released only on the disposing path.
            if (disposing)
            {
                foreach (SupportedCultureInfo supportedCulture in SupportedCultures)
                {
                    supportedCulture.Release();
                }

                SupportedCultures.Clear();
            }

            mIsDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }        
    }
}
