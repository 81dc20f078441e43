/*
 * Base view model for panels in a configuration document window: it keeps the document for
 * subclasses and, by default, allows closing and unloads nothing.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    public abstract class PanelViewModel : WindowViewModelBase
    {
        protected readonly ConfigurationFileViewModel mDocument;

        protected PanelViewModel(Window win, ConfigurationFileViewModel document) 
        : base(win, null)
        {
            mDocument = document;
        }
        public virtual bool TryClose()
        {
            return true;
        }

        public virtual void Unload()
        {}
    }
}
