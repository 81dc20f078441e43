/*
 * Holds the currently selected SupportedCultureInfo and raises SupportedCultureChanged with the
 * new value whenever a different instance is assigned.
 */
using System;

namespace LanguageHelper
{
    public class SupportedCultureContainer
    {
        private SupportedCultureInfo mCurrentSupportedCulture;

        public SupportedCultureInfo CurrentSupportedCulture
        {
            get { return mCurrentSupportedCulture; }
            set
            {
                // Reference comparison: reassigning the same instance raises nothing, while two
                // distinct instances for the same culture still count as a change, and so does
                // setting null.
                if (!ReferenceEquals(mCurrentSupportedCulture, value))
                {
                    mCurrentSupportedCulture = value;

                    // Copying the delegate to a local means a handler removed between the null
                    // check and the call cannot cause a call on null.
                    EventHandler<SupportedCultureChangedEventArgs> supportedCultureChangedEvent = SupportedCultureChanged;
                    if (supportedCultureChangedEvent != null)
                    {
                        SupportedCultureChangedEventArgs e = new SupportedCultureChangedEventArgs(mCurrentSupportedCulture);
                        supportedCultureChangedEvent(this, e);
                    }
                }
            }
        }

        public event EventHandler<SupportedCultureChangedEventArgs> SupportedCultureChanged;

        public sealed class SupportedCultureChangedEventArgs : EventArgs
        {
            public readonly SupportedCultureInfo NewSupportedCulture;

            public SupportedCultureChangedEventArgs(SupportedCultureInfo newSupportedCulture)
            {
                NewSupportedCulture = newSupportedCulture;
            }
        }
    }
}
