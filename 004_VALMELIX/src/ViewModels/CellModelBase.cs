using System;
using CommonControlsLibrary.Helpers;
using SkiaSharp;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Базовая модель ячейки матрицы (заголовок или ячейка пересечения)
    /// </summary>
    public class CellModelBase : ViewModelBase, ICloneable
    {
        private SKColor mBackgroundColor;

        /// <summary>
        /// Цвет фона ячейки при отрисовке матрицы
        /// </summary>
        public SKColor BackgroundColor
        {
            get => mBackgroundColor;
            set => Set(ref mBackgroundColor, value);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
