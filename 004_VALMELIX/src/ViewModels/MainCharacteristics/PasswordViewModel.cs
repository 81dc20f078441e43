/*
 * Backs the password panel: it validates the two entry fields through IDataErrorInfo, compares
 * candidates against the hash stored in the password section, and lets the user change the
 * password, reset it to the default or log in to the connected terminal. Change and reset each put
 * a hash in a pending field and then call SaveConfig. SaveObject copies that pending hash into the
 * section, so the hash must be set before any save reaches it. Terminal events are attached in the
 * constructor and detached in Unload.
 */
using System.ComponentModel;
using System.Windows;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using VALMELIX.Windows;

namespace VALMELIX.ViewModels.MainCharacteristics;

public class PasswordViewModel : ButtonPanelViewModel, IDataErrorInfo
{
    private string mNewPassword = "";
    private string mConfirmPassword = "";

    private readonly Configuration.SectionPassword mVG;
    /// <summary>
    /// Pending hash for the next save; it stays empty until ChangePassword or ResetPassword fills
    /// it.
    /// </summary>
    private string mNewPasswordHash = "";

    public PasswordViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
    {
        mVG = mFileData.Password;
        // The terminal may be absent, so the handlers are attached only when it exists; Unload
        // applies the same check when detaching.
        if (mDocument.ConnectionTerminal != null)
        {
            mDocument.ConnectionTerminal.StatusConnectChanged += StatusConnectChanged;
            mDocument.ConnectionTerminal.AuthorizationCompleted += AuthorizationCompleted;
        }
        
        SetSupportedCulture();
    }
    
    /*-------------------------------------------------------------------------------*/
    
    public override void SaveObject()
    {
        mVG.Password.Value = mNewPasswordHash;
    }
    
    public string NewPassword { get => mNewPassword;
        set
        {
            // Each field's error depends on both fields, so a change to one re-raises the other
            // and the binding queries its error again.
            if (Set(ref mNewPassword, value))
                RaisePropertyChanged(nameof(ConfirmPassword));
        }
    }

    public string ConfirmPassword { get => mConfirmPassword;
        set
        {
            if (Set(ref mConfirmPassword, value))
                RaisePropertyChanged(nameof(NewPassword));
        }
    }
    
    
    
    public bool IsConnect => mDocument.IsConnect;
    /// <summary>
    /// Reset is offered only while the stored hash differs from the hash of the default password.
    /// </summary>
    public bool IsEnabledResetPassword => !CheckPassword(Resources.DefaultPassword);
    public bool IsEnabledEnterPassword => !mDocument.IsLogin;
    
    public string ConnectToolTip => IsConnect ? null : AppText.WarningTerminalNotConnectText;
    public string ResetPasswordText => IsEnabledResetPassword ? null : AppText.PasswordAlreadyResetText;
    public string EnterPasswordText => IsEnabledEnterPassword ? null : AppText.PasswordAlreadyEnterText;
    
    public string ResetPasswordToolTip => !IsConnect ? AppText.WarningTerminalNotConnectText : ResetPasswordText;
    public string EnterPasswordToolTip => !IsConnect ? AppText.WarningTerminalNotConnectText : EnterPasswordText;

    /// <summary>
    /// For example, "1234" typed twice with no errors gives true, while "123" gives false whatever
    /// IsValid says.
    /// </summary>
    public bool IsEnabledChangePassword => IsValid && ConfirmPassword.Length == 4 && NewPassword.Length == 4;
    
    /*-------------------------------------------------------------------------------*/

    public void StatusConnectChanged()
    {
        RaisePropertyChanged(nameof(IsConnect));
    }
    
    public void AuthorizationCompleted()
    {
        RaisePropertyChanged(nameof(IsEnabledEnterPassword));
        RaisePropertyChanged(nameof(EnterPasswordToolTip));
    }

    protected sealed override void SetSupportedCulture()
    {
        base.SetSupportedCulture();

        WindowText = mAppText.PasswordText;
    }
    
    public bool CheckPassword(string password)
    {
        return mVG.Password.Value == Utils.GetPasswordHash(password);
    }

    public void EnterPassword()
    {
        // The enabled state and tooltip are refreshed only when TryLogin reports success.
        if (mDocument.ConnectionTerminal.TryLogin(true))
            AuthorizationCompleted();
    }
    
    public void ChangePassword()
    {
        if (IsValid)
        {
            // The hash is taken before the fields are cleared, because clearing empties
            // NewPassword.
            mNewPasswordHash = Utils.GetPasswordHash(NewPassword);
            ConfirmPassword = NewPassword = "";
            SaveConfig(true, false);
            RaisePropertyChanged(nameof(IsEnabledResetPassword));
            RaisePropertyChanged(nameof(ResetPasswordToolTip));
        }
    }
    
    public void ResetPassword()
    {
        // The default-password hash becomes pending and is handed to the dialog, which asks for
        // the current password before the reset is saved.
        mNewPasswordHash = Utils.GetPasswordHash(Resources.DefaultPassword);

        EnterPasswordWindows enterWindow = new EnterPasswordWindows { Owner = mWindow };
        EnterPasswordWindowsViewModel context = new EnterPasswordWindowsViewModel(mWindow, mDocument.ConnectionTerminal,
            mNewPasswordHash, AppText.ResetPasswordText, AppText.ForResetPasswordEnterCurrentText);
        enterWindow.DataContext = context;
        if ((bool)enterWindow.ShowDialog())
        {
            SaveConfig(false, false);
            RaisePropertyChanged(nameof(IsEnabledResetPassword));
            RaisePropertyChanged(nameof(ResetPasswordToolTip));
        }
    }

    public override void Unload()
    {
        if (mDocument.ConnectionTerminal != null)
        {
            mDocument.ConnectionTerminal.StatusConnectChanged -= StatusConnectChanged;
            mDocument.ConnectionTerminal.AuthorizationCompleted -= AuthorizationCompleted;
        }
        base.Unload();
    }
    
    public string this[string columnName]
    {
        get
        {
            string error = null;

            switch (columnName)
            {
                case nameof(NewPassword):
                    // The length error appears only once the other field has text, so a first
                    // entry isn't flagged early; "12" with an empty confirmation skips to the
                    // same-password check.
                    if (NewPassword.Length != 4 && ConfirmPassword.Length > 0)
                        error = string.Format(AppText.WarningPasswordLengthText, 4);
                    else if (CheckPassword(NewPassword))
                        error = AppText.PasswordSameText;
                    break;
                case nameof(ConfirmPassword):
                    if (ConfirmPassword.Length != 4 && NewPassword.Length > 0)
                        error = string.Format(AppText.WarningPasswordLengthText, 4);
                    else if (NewPassword != ConfirmPassword)
                        error = AppText.PasswordsDoNotMatchText;
                    break;
            }
            
            // Each error lookup records this column's validity and refreshes the Change button
            // state, so validation runs as a side effect of the binding reading errors.
            SetValid(error == null, columnName);
            RaisePropertyChanged(nameof(IsEnabledChangePassword));
            
            return error;
        }
    }

    public string Error { get; }
}
