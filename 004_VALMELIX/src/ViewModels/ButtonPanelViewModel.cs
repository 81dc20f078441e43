/*
 * A base view model for settings panels with apply and cancel buttons keeps an editable copy of
 * each parameter and pairs it with the model parameter that has the same file name. Edits raise
 * PropertyChanged, which feeds validity into an error table and recomputes whether the buttons are
 * enabled. Saving copies view values into the model and, when the document is connected, writes
 * the configuration text and uploads it on a background task; cancelling copies model values back.
 * While mIsInitialization is true no change is reported, and here only CancelModel clears it.
 */
using LanguageHelper;
using Microsoft.Win32;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Commands;
using VALMELIX.ViewModels.Other;
using VALMELIX.Windows;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace VALMELIX.ViewModels {
	public abstract class ButtonPanelViewModel : PanelViewModel {
		public VALMELIX.Configuration.ApplicationTypeEnum ApplicationType => mDocument.FileData.Config.ApplicationType;
		protected readonly FileData mFileData;

		/// <summary>
		/// Each view parameter is wrapped and keyed by FieldName, so a duplicate FieldName replaces
		/// the earlier wrapper and mParameterListView gets one entry per distinct name.
		/// </summary>
		protected virtual void InitObject(List<Param> parameterListModel, List<Param> parameterListView) {
			foreach (var item in parameterListView) {
				ParameterDictionary[item.FieldName] = new ParamViewModel(item);
			}
			mParameterListView.AddRange(ParameterDictionary.Values);
			InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
		}

		protected void InitParameterDictionary(List<Param> parameterListModel,List<ParamViewModel> parameterListView, PropertyChangedEventHandler eventHandler) {
			mPropertyChangedEventHandler = eventHandler;
			foreach (var viewItem in parameterListView) {
				// Pairs are matched by FileName, not FieldName; a view item with no model match
				// stays unbound, gets no handler, and is skipped by IsChanged, SaveObject and
				// CancelObject.
				var modelItem = parameterListModel.FirstOrDefault(g => g.FileName == viewItem.Param.FileName);
				if (modelItem != null) {
					BindingViewWithModel[viewItem] = modelItem;
					// The handler is kept in a field so Unload can detach this same delegate.
					viewItem.PropertyChanged += mPropertyChangedEventHandler;
				}
			}
		}

		public virtual bool IsChanged {
			get {
				if (mIsInitialization) {
					return false;
				}
				// This returns true at the first bound pair whose values differ by Equals, and
				// false if all match.
				foreach (var item in BindingViewWithModel) {
					if (!item.Key.ValueObject.Equals(item.Value.ValueObject)) {
						return true;
					}
				}
				return false;
			}
		}

		public virtual void SaveObject() {
			foreach (var item in BindingViewWithModel) {
				item.Value.ValueObject = item.Key.ValueObject;
			}
		}

		public virtual void CancelObject() {
			foreach (var item in BindingViewWithModel) {
				item.Key.ValueObject = item.Value.ValueObject;
			}
		}

		public System.Action UpdatePopup;
		public ProtectionEnum ProtectionCode;
		protected bool mIsInitialization = true;
		protected List<ParamViewModel> mParameterListView = [];
		protected Dictionary<ParamViewModel, Param> BindingViewWithModel = [];
		protected virtual void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (sender is ParamViewModel param) {
				if (e.PropertyName== "IsValid") {
					SetValid(param.IsValid, sender);
				}
				UpdateButton();
			}
		}
		private PropertyChangedEventHandler mPropertyChangedEventHandler;
		public Dictionary<string, ParamViewModel> ParameterDictionary { get; set; } = [];

		private bool mIsChanged;
		/// <summary>
		/// Apply needs both a pending change and no recorded errors, while cancel needs only a
		/// pending change.
		/// </summary>
		public bool IsApply => mIsChanged && IsValid;
		public bool IsCancel => mIsChanged;


		private bool mIsValid = true;
		public bool IsValid {
			get => mIsValid;
			private set {
				// Set returns true only when the value really changes, so IsApply is notified on
				// transitions only.
				if (Set(ref mIsValid, value)) {
					RaisePropertyChanged(nameof(IsApply));
				}
			}
		}

		private string mPopupText;
		public string PopupText {
			get => mPopupText; 
			private set {
				if (Set(ref mPopupText, value)) {
					RaisePropertyChanged(nameof(PopupIsVisible));
					UpdatePopup?.Invoke();
				}
			}
		}
		public bool PopupIsVisible =>PopupText != null;

		private readonly Dictionary<object, string> mPropertiesWithErrors = [];
		protected ButtonPanelViewModel(Window win, ConfigurationFileViewModel document) : base(win, document) {
			mFileData = document.FileData;
    }

		/// <summary>
		/// Errors are keyed by the reporting object, so a valid report removes only that object's
		/// entry. For example, with two invalid entries whose texts are "A" and null, the popup
		/// reads "A", a line break, then the generic error text; any number of entries without text
		/// add that generic line once.
		/// </summary>
		public void SetValid(bool isValid, object obj,string errorText = null) {
			if (isValid) {
				mPropertiesWithErrors.Remove(obj);
			}
			else {
				mPropertiesWithErrors[obj] = errorText;
			}
			if (mPropertiesWithErrors.Count == 0) {
				PopupText = null;
				IsValid = true;
				return;
			}

			bool isErrorMore = false;
			string msg = string.Empty;
			foreach (var item in mPropertiesWithErrors) {
				if (!string.IsNullOrEmpty(item.Value)) {
					msg += (msg == string.Empty ? "" : "\r\n") + item.Value;
				}
				else if (!isErrorMore) {
					isErrorMore = true;
					msg += (msg == string.Empty ? "" : "\r\n") + AppText.ErrorLoadConfigurationFileText;
				}
      }
      PopupText = msg;
      IsValid = false;
		}

		private void ResetErrors() {
			mPropertiesWithErrors.Clear();
			PopupText = null;
			IsValid = true;
		}
		


		protected bool SetWithButton<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
			if (Set(ref field, value, propertyName)) {
				UpdateButton();
				return true;
			}
			return false;
		}

		/// <summary>
		/// IsApply and IsCancel read the cached mIsChanged rather than IsChanged, so they reflect
		/// edits only after this runs.
		/// </summary>
		public void UpdateButton() {
			if (mIsInitialization) {
				mIsChanged = false;
			}
			else {
				mIsChanged = IsChanged;
			}
			RaisePropertyChanged(nameof(IsChanged));
			RaisePropertyChanged(nameof(IsApply));
			RaisePropertyChanged(nameof(IsCancel));
		}

		public void SaveConfig(bool checkPassword=true,bool forceCheckPassword=false) {
			if (mDocument.IsConnect) {
				// If the document declines the update, nothing is copied into the model or
				// uploaded.
				if (!mDocument.IsAvailableUpdateConfig(checkPassword, forceCheckPassword)) {
					return;
				}
				if (SaveModel()) {
					mDocument.GlobalDataUpdate(ProtectionCode);
					// ConfigText is refreshed before the upload starts; the upload runs on a pool
					// thread and SaveConfig returns without waiting for it.
					mDocument.ConfigText = mDocument.FileData.WriteData();
					Task.Factory.StartNew(() => {
						Singleton.Instance.DeviceWindow.UploadSetupFile(mDocument, mDocument.ConfigText, false);
					});
				}
				return;
			}
			else {
				if (SaveModel()) {
					mDocument.GlobalDataUpdate(ProtectionCode);
				}
			}
		}

		public virtual bool SaveModel() {
			SaveObject();
			UpdateButton();
			return true;
		}

		public virtual void CancelModel() {
			// With the flag set during copy-back, change notifications fired by the restored
			// values make UpdateButton report no change; clearing it afterwards ends
			// initialization for the panel.
			mIsInitialization = true;
			CancelObject();
			foreach (var item in BindingViewWithModel) {
				item.Key.RaiseUpdateValue();
			}
			mIsInitialization = false;
			ResetErrors();
			UpdateButton();
		}
    public virtual MessageBoxResult SaveFixChange(bool isCloseWindow=false) {
			var s = MessageBox.Show(isCloseWindow?string.Format(AppText.FileConfigurationChangedText, mDocument.Title): AppText.TextWarningMessageText, AppText.CaptionWarningMessageText, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
			if (s == MessageBoxResult.Yes) {
        if (IsValid) {
					SaveConfig(true, false);
					// Values can still differ after SaveConfig, for example when the document
					// declined the update, so Cancel is returned to stop the caller from going on.
					if (IsChanged) {
						return MessageBoxResult.Cancel;
					}
        }
				else {
					MessageBox.Show(isCloseWindow ? AppText.NotValidSaveWarningText : AppText.NotValidApplyWarningText, AppText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
					return MessageBoxResult.Cancel;
				}
			}
      else if (s == MessageBoxResult.No) {
        CancelModel();
      }
      else {
        // A cancelled or closed dialog result goes back unchanged, while No returns No after the
        // edits are reverted.
        return s;
      }
			return s;
    }

		/// <summary>
		/// Only bound view items received the handler, so only they are detached here.
		/// </summary>
		public override void Unload() {
			foreach (var item in BindingViewWithModel) {
				item.Key.PropertyChanged -= mPropertyChangedEventHandler;
			}
		}
	}
}
