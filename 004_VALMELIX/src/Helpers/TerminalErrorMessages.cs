/*
 * Builds a lookup from each SRESULT value to a text read by reflection from the
 * ApplicationTextViewModel property of the same name. Values whose names contain SR_RESERVE_ are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using VALMELIX.CommonViewModels;

namespace VALMELIX.Helpers
{
    public class TerminalErrorMessages
    {
        public Dictionary<SRESULT, string> ErrorMessages = new Dictionary<SRESULT, string>();

        public TerminalErrorMessages()
        {
            ApplicationTextViewModel appText = Singleton.Instance.AppText;

            foreach (SRESULT item in Enum.GetValues(typeof(SRESULT)))
            {
                string propertyName = item.ToString();
                if (!propertyName.Contains("SR_RESERVE_"))
                {
                    var property = typeof(ApplicationTextViewModel).GetProperty(propertyName);
                    if (property != null)
                    {
                        // The property's value is cast to string, so each matching property must
                        // hold a string.
                        ErrorMessages.Add(item, (string)property.GetValue(appText));
                    }
                    else
                    {
                        // A non-reserved SRESULT value without a public property of the same name
                        // stops construction, so every new member needs a text property named
                        // exactly like it.
                        throw new ArgumentNullException($"Property \"{propertyName}\" not found!");
                    }
                }
            }
        }
    }
}
