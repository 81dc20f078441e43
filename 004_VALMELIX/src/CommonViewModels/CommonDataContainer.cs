/*
 * Fills a lookup of display names for function keys, pairing a localized text with its English
 * counterpart read by reflection from two text view models, tagged with the active culture and a
 * default flag.
 */
using LanguageHelper;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        public partial class CommonDataContainer : ApplicationViewModelBase
        {

            private void InitDictionary<T>(Dictionary<T, ElementLib> dictionary, ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText, bool isDefault, T function, string bindName = null, string bindToRangeName = null)
            {
                var currentCulture = AppText.CurrentSupportedCultureContainer.CurrentSupportedCulture.Culture.Name;

                // A range binding skips reflection and stores the range name as both texts.
                if (bindToRangeName != null)
                {
                    dictionary[function] = new ElementLib(bindToRangeName, bindToRangeName, currentCulture, isDefault);
                    return;
                }

                if (bindName == null)
                {
                    // The key's string form becomes the property name, with slashes turned into
                    // underscores, so "A/B" looks up "A_B".
                    bindName = function.ToString().Replace("/", "_");
                }

                // Both view models are read through this one property, so it must hold a string.
                PropertyInfo propInfo = typeof(ApplicationTextViewModel).GetProperty(bindName);
                if (propInfo != null)
                {
                    string FunctionNameLocalCulture = (string)propInfo.GetValue(localAppText);
                    string FunctionNameEnCulture = (string)propInfo.GetValue(enAppText);
                    dictionary[function] = new ElementLib(FunctionNameLocalCulture, FunctionNameEnCulture, currentCulture, isDefault);
                } else
                {
                    // A missing property throws instead of leaving the key absent.
                    throw new ArgumentNullException("Property \"" + bindName + "\" not found!");
                }
            }
        }
    }
}
