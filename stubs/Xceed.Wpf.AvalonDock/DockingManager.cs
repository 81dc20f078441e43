// Stand-in for Xceed.Wpf.AvalonDock (the package is not served here): only what the device window uses.
// Shows each item of DocumentsSource as a document tab; no floating or docked panes.
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock.Layout;

namespace Xceed.Wpf.AvalonDock
{
    public class DockingManager : ContentControl
    {
        private readonly TabControl mTabControl = new TabControl();
        private bool mIsUpdating;

        public static readonly DependencyProperty DocumentsSourceProperty = DependencyProperty.Register(
            nameof(DocumentsSource), typeof(IEnumerable), typeof(DockingManager),
            new PropertyMetadata(null, OnDocumentsSourceChanged));

        public static readonly DependencyProperty ActiveContentProperty = DependencyProperty.Register(
            nameof(ActiveContent), typeof(object), typeof(DockingManager),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnActiveContentChanged));

        public static readonly DependencyProperty LayoutItemTemplateProperty = DependencyProperty.Register(
            nameof(LayoutItemTemplate), typeof(DataTemplate), typeof(DockingManager),
            new PropertyMetadata(null, OnTemplateChanged));

        public static readonly DependencyProperty DocumentHeaderTemplateProperty = DependencyProperty.Register(
            nameof(DocumentHeaderTemplate), typeof(DataTemplate), typeof(DockingManager),
            new PropertyMetadata(null, OnTemplateChanged));

        public IEnumerable DocumentsSource
        {
            get => (IEnumerable)GetValue(DocumentsSourceProperty);
            set => SetValue(DocumentsSourceProperty, value);
        }

        public object ActiveContent
        {
            get => GetValue(ActiveContentProperty);
            set => SetValue(ActiveContentProperty, value);
        }

        public DataTemplate LayoutItemTemplate
        {
            get => (DataTemplate)GetValue(LayoutItemTemplateProperty);
            set => SetValue(LayoutItemTemplateProperty, value);
        }

        public DataTemplate DocumentHeaderTemplate
        {
            get => (DataTemplate)GetValue(DocumentHeaderTemplateProperty);
            set => SetValue(DocumentHeaderTemplateProperty, value);
        }

        public DockingManager()
        {
            Content = mTabControl;
            mTabControl.SelectionChanged += TabControl_SelectionChanged;
        }

        private static void OnDocumentsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var manager = (DockingManager)d;
            if (e.OldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= manager.DocumentsSource_CollectionChanged;
            }
            if (e.NewValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += manager.DocumentsSource_CollectionChanged;
            }
            manager.UpdateDocuments();
        }

        private static void OnTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DockingManager)d).UpdateDocuments();
        }

        private static void OnActiveContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DockingManager)d).SelectActiveContent();
        }

        // Вкладки меняются по одной: содержимое документа (элемент управления) нельзя дважды вставить в дерево
        private void DocumentsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                mIsUpdating = true;
                foreach (var item in e.NewItems)
                {
                    mTabControl.Items.Add(CreateTab(item));
                }
                mIsUpdating = false;
                SelectActiveContent();
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                mIsUpdating = true;
                foreach (var item in e.OldItems)
                {
                    var tab = mTabControl.Items.OfType<TabItem>().FirstOrDefault(g => ReferenceEquals(g.Content, item));
                    if (tab != null)
                    {
                        tab.Content = null;
                        mTabControl.Items.Remove(tab);
                    }
                }
                mIsUpdating = false;
                SelectActiveContent();
            }
            else
            {
                UpdateDocuments();
            }
        }

        private TabItem CreateTab(object item)
        {
            return new TabItem
            {
                Header = new LayoutDocument { Content = item },
                HeaderTemplate = DocumentHeaderTemplate,
                Content = item,
                ContentTemplate = LayoutItemTemplate
            };
        }

        private void UpdateDocuments()
        {
            mIsUpdating = true;
            foreach (var tab in mTabControl.Items.OfType<TabItem>())
            {
                tab.Content = null;
            }
            mTabControl.Items.Clear();
            if (DocumentsSource != null)
            {
                foreach (var item in DocumentsSource)
                {
                    mTabControl.Items.Add(CreateTab(item));
                }
            }
            mIsUpdating = false;
            SelectActiveContent();
        }

        private void SelectActiveContent()
        {
            mIsUpdating = true;
            mTabControl.SelectedItem = mTabControl.Items.OfType<TabItem>().FirstOrDefault(g => ReferenceEquals(g.Content, ActiveContent));
            mIsUpdating = false;
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Событие всплывает и от списков внутри документов
            if (mIsUpdating || !ReferenceEquals(e.OriginalSource, mTabControl))
            {
                return;
            }
            ActiveContent = (mTabControl.SelectedItem as TabItem)?.Content;
        }
    }
}
