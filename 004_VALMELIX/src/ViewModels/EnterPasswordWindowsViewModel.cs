/*
 * Backs a password dialog by comparing a hash of the entered password with a reference hash given
 * at construction. On a match it marks the connection terminal as logged in and invokes
 * ActionEnterPassword. It then reports the outcome through INotifyDataErrorInfo, so bound controls
 * can show or clear the wrong-password message. Error state lives in a per-property dictionary of
 * messages, and both IsValid and HasErrors are derived from whether that dictionary is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels
{
    internal class EnterPasswordWindowsViewModel : WindowViewModelBase, INotifyDataErrorInfo
    {
        #region Fields    

        private readonly ConnectionTerminal mConnectionTerminal;
        /// <summary>
        /// Holds a hash, not plain text; it is compared with Utils.GetPasswordHash of the typed
        /// password.
        /// </summary>
        private readonly string mRefPassword;
        private readonly string mTitle;
        private bool mIsValid;
        private string mPassword;
        private string mText;

        /// <summary>
        /// Optional callback that runs only after a successful match; null is allowed.
        /// </summary>
        public Action ActionEnterPassword;

        #endregion

        #region Properties
        public bool IsValid
        {
            get => mIsValid;
            set => Set(ref mIsValid, value);
        }

        public string Password
        {
            get => mPassword;
            set => Set(ref mPassword, value);
        }

        public string Text
        {
            get => mText;
            set => Set(ref mText, value);
        }
        #endregion

        /// <summary>
        /// Keys are removed once their message list empties, so a nonzero Count means some error is
        /// still active.
        /// </summary>
        private readonly Dictionary<string, ICollection<string>> mValidationErrors = new Dictionary<string, ICollection<string>>();

        #region Constructor
        public EnterPasswordWindowsViewModel(Window win,
            ConnectionTerminal connectionTerminal, string refPassword, 
            string title, string text) : base(win)
        {
            mConnectionTerminal = connectionTerminal;
            mRefPassword = refPassword;
            mTitle = title;
            Text = text;
            // Runs after mTitle is assigned because the override reads mTitle into WindowText.
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mTitle;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Example: a wrong entry stores WrongPasswordTryAgainText under Password and IsValid
        /// becomes false; a later correct entry removes that text, drops the key, and IsValid
        /// returns to true.
        /// </summary>
        public bool PasswordValidate()
        {
            bool isValid = mRefPassword == Utils.GetPasswordHash(Password);

            if (isValid)
            {
                mConnectionTerminal.IsLogin = true;
                ActionEnterPassword?.Invoke();
            }
            NotifyDataErrorValid(isValid, nameof(Password), AppText.WrongPasswordTryAgainText);
            return isValid;
        }
        #endregion




        #region INotifyDataErrorInfo

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        private void RaiseErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns null, not an empty list, for a null or empty name or for a property with no
        /// errors.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) ||
                !mValidationErrors.ContainsKey(propertyName))
                return null;
            return mValidationErrors[propertyName];
        }

        public bool HasErrors => mValidationErrors.Count > 0;

        /// <summary>
        /// When invalid, adds the text without duplicating it; when valid, removes only that exact
        /// text, so other messages for the field remain. ErrorsChanged is raised in both cases
        /// before IsValid is recomputed.
        /// </summary>
        private void NotifyDataErrorValid(bool isValid, string field, string text)
        {
            if (!isValid)
            {
                if (!mValidationErrors.ContainsKey(field))
                {
                    mValidationErrors[field] = new List<string>();
                }
                if (!mValidationErrors[field].Contains(text))
                {
                    mValidationErrors[field].Add(text);
                }
            }
            else
            {
                if (mValidationErrors.ContainsKey(field))
                {
                    mValidationErrors[field].Remove(text);
                    if (mValidationErrors[field].Count == 0)
                        mValidationErrors.Remove(field);
                }
            }

            RaiseErrorsChanged(field);
            IsValid = (mValidationErrors.Count == 0);
        }
        #endregion
    }
}
