/*
 * Gives derived view models a text source and re-runs their text setup when the culture changes.
 * The constructor takes the passed text source or, if none is passed, the singleton's, then
 * subscribes to its culture container, and each SupportedCultureChanged event calls the abstract
 * SetSupportedCulture.
 */
using CommonControlsLibrary.Helpers;
using LanguageHelper;
using VALMELIX.Helpers;
using System.Windows;

namespace VALMELIX.CommonViewModels
{
    public abstract class ApplicationViewModelBase : ViewModelBase
    {
        #region Members

        protected readonly ApplicationTextViewModel mAppText;
        #endregion

        #region Definitions

        #endregion

        #region Properties

        public ApplicationTextViewModel AppText => mAppText;
        #endregion

        #region Constructors

        public ApplicationViewModelBase(ApplicationTextViewModel appText = null)
        {
            mAppText = appText ?? Singleton.Instance.AppText;
            // Weak subscription, so the container's event does not keep this view model alive.
            // mAppText must be non-null at this point, because its container is read here.
            WeakEventManager<SupportedCultureContainer, SupportedCultureContainer.SupportedCultureChangedEventArgs>.AddHandler(mAppText.CurrentSupportedCultureContainer, nameof(mAppText.CurrentSupportedCultureContainer.SupportedCultureChanged), MAppText_SupportedCultureChanged);
        }
        #endregion

        #region Methods

        protected abstract void SetSupportedCulture();        

        private void MAppText_SupportedCultureChanged(object sender, SupportedCultureContainer.SupportedCultureChangedEventArgs e)
        {
            SetSupportedCulture();
        }
        #endregion
    }
}
