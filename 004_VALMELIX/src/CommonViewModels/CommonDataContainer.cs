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

            private void InitDictionary<T>(Dictionary<T, ElementLib> dictionary, ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText, bool isDefault, T function, string propertyName = null, string customName = null)
            {
                var currentCulture = AppText.CurrentSupportedCultureContainer.CurrentSupportedCulture.Culture.Name;

                if (customName != null)
                {
                    dictionary[function] = new ElementLib(customName, customName, currentCulture, isDefault);
                    return;
                }

                if (propertyName == null)
                {
                    propertyName = function.ToString().Replace("/", "_");
                }

                PropertyInfo propInfo = typeof(ApplicationTextViewModel).GetProperty(propertyName);
                if (propInfo != null)
                {
                    string FunctionNameLocalCulture = (string)propInfo.GetValue(localAppText);
                    string FunctionNameEnCulture = (string)propInfo.GetValue(enAppText);
                    dictionary[function] = new ElementLib(FunctionNameLocalCulture, FunctionNameEnCulture, currentCulture, isDefault);
                } else
                {
                    throw new ArgumentNullException("Property \"" + propertyName + "\" not found!");
                }
            }
        }
    }
}
