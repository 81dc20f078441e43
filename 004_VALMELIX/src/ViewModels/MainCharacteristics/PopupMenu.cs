/*
 * Holds a popup's text and whether it is open, as two properties.
 */
using System.Diagnostics.CodeAnalysis;
using CommonControlsLibrary.Helpers;

namespace VALMELIX.ViewModels.MainCharacteristics {
  public class PopupMenu : ViewModelBase {
    private string mPopupText;
    private bool mPopupIsOpen;

    public string PopupText {
      get { return mPopupText; }
      set { Set(ref mPopupText, value); }
    }

    /// <summary>
    /// Like PopupText, the setter stores its value through the inherited Set, passing its own
    /// backing field by reference.
    /// </summary>
    public bool PopupIsOpen {
      get { return mPopupIsOpen; }
      set { Set(ref mPopupIsOpen, value); }
    }
  }
}
