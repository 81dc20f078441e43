using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using Component = VALMELIX.Controls.MnemoSchemeEditor.Components.Component;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Холст редактора мнемосхемы: список компонентов (порядок = порядок отрисовки),
    /// выделенный компонент; рисует и скрытые опцией компоненты (красным).
    /// </summary>
    public class CanvasExt : MnemoSchemePresenter, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Компоненты схемы
        /// </summary>
        public ObservableCollection<Component> Components => mComponents;

        /// <summary>
        /// Выделенный компонент, если выделен ровно один
        /// </summary>
        public Component SelectedItem
        {
            get
            {
                var selected = mComponents.Where(c => c.IsSelected).Take(2).ToList();
                return selected.Count == 1 ? selected[0] : null;
            }
        }

        public void AddComponent(Component component)
        {
            mComponents.Add(component);
        }

        public void InsertComponent(int index, Component component)
        {
            mComponents.Insert(index, component);
        }

        public void RemoveComponent(Component component)
        {
            component.IsSelected = false;
            component.IsHover = false;
            mComponents.Remove(component);
            NotifySelectedItemChanged();
        }

        public void NotifySelectedItemChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
        }

        protected override void OnPaintSurface(SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs e)
        {
            var canvas = e.Surface.Canvas;
            canvas.Clear(SkiaSharp.SKColors.White);

            canvas.Translate(0.5f, 0.5f);
            canvas.Scale(Scale);

            foreach (var component in mComponents)
            {
                component.Draw(canvas);
            }
        }
    }
}
