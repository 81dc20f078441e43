/*
 * Builds the diagnostics panel as a set of tabs, each pairing a view control with its own view
 * model, and every view model receives the same window and configuration document.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.Diagnostic;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Модель представления для вкладки "Диагностика"
    /// </summary>
    public class DiagnosticViewModel : PanelTabViewModel
    {
        public DiagnosticViewModel(Window win, ConfigurationFileViewModel document)
            : base(win, document)
        {
            // Tabs appear in the order they are added, so these four fixed tabs always come first.
            TabItems.Add(new TabItemViewModel(new DiagnosticMirControl(), new Diagnostic.DiagnosticMirViewModel(win, document)));
            TabItems.Add(new TabItemViewModel(new DiagnosticInputOutputControl(), new Diagnostic.DiagnosticInputOutputViewModel(win, document)));
            TabItems.Add(new TabItemViewModel(new DiagnosticIndicatorsControl(), new Diagnostic.DiagnosticIndicatorsViewModel(win, document)));
            TabItems.Add(new TabItemViewModel(new DiagnosticNDIControl(), new Diagnostic.DiagnosticNDIViewModel(win, document)));
            // The CPU load tab is optional and is added last, only when the document reports CPU
            // load as available.
            if (mDocument.CpuLoadIsAvailable)
            {
                TabItems.Add(new TabItemViewModel(new CpuLoadControl(), new Diagnostic.CpuLoadViewModel(win, document)));
            }
        }
    }
}
