/*
 * Draws a scrollable grid of cells with SkiaSharp onto the template's SKElement, with fixed column
 * headers at the top and fixed row titles on the left. Assigning ItemsSource calls
 * UpdateItemsSource, which flattens the header groups into parallel lists of column edges, widths
 * and titles. UpdateSizes then fits the surface and both scroll bars to those lists, and the paint
 * handler reads the same lists plus the scroll values. Mouse moves turn the pointer position into
 * the shared row and column indices; these drive highlighting, cell toggling on click and a
 * timer-delayed header tooltip exposed through bindable Popup properties. Keys and the wheel
 * change scroll values and trigger a repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels;
using VALMELIX.Windows;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using SkiaSharp.Views.WPF;
using Point = System.Windows.Point;
using UserControl = System.Windows.Controls.UserControl;

namespace VALMELIX.Controls.CustomControl
{
    public class MatrixControl : Control, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Resolves to this control's own type through reflection; it is used both to register the
        /// dependency property and to override the default style key.
        /// </summary>
        private static readonly Type mType = MethodBase.GetCurrentMethod().DeclaringType;
        /// <summary>
        /// Binds two-way by default, and every change of the value runs ItemsSourceChanged, which
        /// rebuilds the column geometry.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(MatrixModel), mType, new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ItemsSourceChanged));
        /// <summary>
        /// Both typefaces are created once and reused for every text draw; Dispose releases them.
        /// </summary>
        private readonly SKTypeface mTypefaceNormal = SKTypeface.FromFamilyName("Segoe UI", SKFontStyleWeight.Normal, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);
        private readonly SKTypeface mTypefaceBold = SKTypeface.FromFamilyName("Segoe UI", SKFontStyleWeight.Bold, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright);
        private bool mPopupIsVisible;
        private string mPopupText;
        private double mPopupX;
        private double mPopupY;
        private SKElement mSkElement;
        private ScrollBar mScrollBarVertical;
        private ScrollBar mScrollBarHorizontal;
        private SKPoint mMousePosition;
        private DateTime mPreviousMouseMoveTime;
        private int mCountVisibleRow;
        /// <summary>
        /// Both selection indices stay -1 until the pointer is over a cell; a row index of -1 with
        /// a valid column means the pointer is over the column headers.
        /// </summary>
        private int mSelectRowIndex = -1;
        private int mSelectColIndex = -1;
        /// <summary>
        /// Cumulative left edges of the flattened columns, starting with 0, so it holds one more
        /// entry than there are columns; widths 50 and 80 give [0, 50, 130], and the last entry is
        /// the total body width.
        /// </summary>
        private readonly List<int> mXCellSourceList = new List<int>();
        private readonly List<int> mWidthCol = new List<int>();
        private readonly List<CellTitleModel> mTitleList = new List<CellTitleModel>();

        //Размер ячейки
        private const int mCellHeight = 25;
        //Смещение текста от верхнего левого угла
        private const int mTextOffset = 17;
        //Смещение заголовка таблицы
        private const int mLeftPaddingTitleRow = 8;
        //Сглаживание
        private const bool mAntialias = true;
        //Размер шрифта для данных в таблице
        private const int mTextSize = 12;

        //Задержка появления выпадающей подсказки
        private const int mDelayToolTip = 100;
        //Флаг определяющий необходимость вычисления размеров таблицы и контейнера
        private bool isMaxSize;
        //Таймер для отображения выпадающей подсказки
        private readonly DispatcherTimer mTooltipDispatcherTimer;

        /// <summary>
        /// Points the default style key at this type, so the theme style supplies the template
        /// parts skElement, scrollBarVertical and scrollBarHorizontal.
        /// </summary>
        static MatrixControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(mType, new FrameworkPropertyMetadata(mType));
        }

        public MatrixControl()
        {
            // Ticks every 100 ms; the tick handler only shows a tooltip once the pointer has
            // stayed still longer than that delay.
            mTooltipDispatcherTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(mDelayToolTip) };
            mTooltipDispatcherTimer.Tick += TooltipDispatcherTimerOnTick;
        }

        public MatrixModel ItemsSource
        {
            get => (MatrixModel)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Runs on every change of the dependency property, including when the value is set to
        /// null; UpdateItemsSource then returns without rebuilding.
        /// </summary>
        private static void ItemsSourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is MatrixControl control)
            {
                control.ItemsSource = e.NewValue as MatrixModel;
                control.UpdateItemsSource();
            }
        }

        /// <summary>
        /// The Popup properties raise PropertyChanged through Set, so template bindings can follow
        /// the tooltip text, position and visibility.
        /// </summary>
        public bool PopupIsVisible
        {
            get => mPopupIsVisible;
            set => Set(ref mPopupIsVisible, value);
        }

        public string PopupText
        {
            get => mPopupText;
            set => Set(ref mPopupText, value);
        }

        public double PopupX
        {
            get => mPopupX;
            set => Set(ref mPopupX, value);
        }

        public double PopupY
        {
            get => mPopupY;
            set => Set(ref mPopupY, value);
        }

        //Количество строк в заголовке
        private int RowCountInTitleCol => ItemsSource.RowCountInTitleCol;

        //Ширина колонки с заголовками строк (0 у матрицы без строк, например у защиты без сигналов матрицы)
        private int WidthInTitleRow =>
            ItemsSource.RowList.Count > 0 ? ItemsSource.RowList[0].TitleList.Sum(g => g.Width) : 0;

        //Высота колонки с заголовками строк 
        private int HeightInTitleCol => RowCountInTitleCol * mCellHeight;

        /// <summary>
        /// A template part that is missing or of the wrong type leaves its field null, and its
        /// handlers are not attached.
        /// </summary>
        public override void OnApplyTemplate()
        {
            mSkElement = GetTemplateChild("skElement") as SKElement;
            mScrollBarVertical = GetTemplateChild("scrollBarVertical") as ScrollBar;
            mScrollBarHorizontal = GetTemplateChild("scrollBarHorizontal") as ScrollBar;
            if (mScrollBarVertical is not null)
            {
                mScrollBarVertical.MouseWheel += ScrollBarVerticalOnMouseWheel;
                mScrollBarVertical.Scroll += ScrollBarVerticalOnScroll;
            }

            if (mScrollBarHorizontal is not null)
            {
                mScrollBarHorizontal.MouseWheel += ScrollBarHorizontalOnMouseWheel;
                mScrollBarHorizontal.Scroll += ScrollBarHorizontalOnScroll;
            }

            if (mSkElement is not null)
            {
                mSkElement.PaintSurface += SkElement_PaintSurface;
                mSkElement.MouseDown += SKElement_OnMouseDown;
                mSkElement.MouseMove += SkElementOnMouseMove;
                mSkElement.MouseWheel += SkElementOnMouseWheel;
                mSkElement.MouseLeave += SkElementOnMouseLeave;
            }

            //Размеры частей шаблона, если источник данных задан до применения шаблона
            UpdateSizes();
        }
        
        /// <summary>
        /// DrawCell picks a grey fill when the control is disabled, so an IsEnabled change needs a
        /// repaint.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property.Name.Equals("IsEnabled"))
            {
                mSkElement?.InvalidateVisual();
            }
        }
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            UpdateSizes();
        }

        /// <summary>
        /// Taking keyboard focus on mouse enter lets OnKeyDown receive PageUp, PageDown, Home and
        /// End without a click.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            Keyboard.Focus(this);
        }

        //Обновление геометрических размеров таблицы и соответствующей связи со скролл барами
        private void UpdateSizes()
        {
            // Requires both a data source and an applied template; mXCellSourceList always holds
            // at least the leading 0 once UpdateItemsSource has run.
            if (ItemsSource is null || mScrollBarVertical is null) return;
            // First width estimate, using the vertical bar's current visibility; it is repeated
            // below after the vertical visibility has been decided.
            var maxWidth = (int)(ActualWidth - (mScrollBarVertical.Visibility == Visibility.Visible ? mScrollBarVertical.Width : 0));
            var contentWidth = WidthInTitleRow + mXCellSourceList[mXCellSourceList.Count - 1] + 1;
            // Each bar's visibility changes the room left for the other, so the horizontal bar is
            // decided first, then the vertical one from the remaining height, then the horizontal
            // one again with the final vertical state.
            mScrollBarHorizontal.Visibility =
                maxWidth >= contentWidth || !isMaxSize ? Visibility.Collapsed : Visibility.Visible;
            var maxHeight = (int)(ActualHeight - (mScrollBarHorizontal.Visibility == Visibility.Visible ? mScrollBarHorizontal.Height : 0));
            // Counts visible rows, header rows included, rounded up so a partly visible row
            // counts; a 260 px high control with no horizontal bar gives ceil(10.4) = 11.
            mCountVisibleRow = (int)Math.Ceiling((ActualHeight - (mScrollBarHorizontal.Visibility == Visibility.Visible ? mScrollBarHorizontal.Height : 0)) / mCellHeight);
            mScrollBarVertical.Visibility = mCountVisibleRow >= ItemsSource.RowList.Count || !isMaxSize
                ? Visibility.Collapsed
                : Visibility.Visible;

            // Headers plus data rows at 25 px each, plus one pixel for the closing grid line; 2
            // header rows and 10 rows give 301.
            var contentHeight = (RowCountInTitleCol + ItemsSource.RowList.Count) * mCellHeight + 1;
            maxWidth = (int)(ActualWidth - (mScrollBarVertical.Visibility == Visibility.Visible ? mScrollBarVertical.Width : 0));
            mScrollBarHorizontal.Visibility =
                maxWidth >= contentWidth || !isMaxSize ? Visibility.Collapsed : Visibility.Visible;
            if (mSkElement is not null)
            {
                // On the first pass both bars stay collapsed because isMaxSize is false, and the
                // surface takes the full content size; later passes clip the surface to the
                // available space and configure the bars.
                if (!isMaxSize)
                {
                    mSkElement.Height = contentHeight;
                    mSkElement.Width = contentWidth;
                    isMaxSize = true;
                }
                else
                {
                    mSkElement.Height = contentHeight > maxHeight ? maxHeight : contentHeight;
                    mSkElement.Width = contentWidth > maxWidth ? maxWidth : contentWidth;
                    if (mScrollBarVertical is not null)
                    {
                        mScrollBarVertical.Minimum = 0;
                        // The scroll range is the content height minus the viewport height;
                        // content 301, ActualHeight 200 and a 17 px horizontal bar give 118. Every
                        // size update resets the value to 0, so resizing returns to the top.
                        mScrollBarVertical.Maximum = contentHeight - ActualHeight +
                                                     (mScrollBarHorizontal.Visibility == Visibility.Visible ? mScrollBarHorizontal.Height : 0);
                        mScrollBarVertical.Value = 0;
                        mScrollBarVertical.SmallChange = 16;
                        // The viewport size is set to the same step that the wheel handlers use.
                        mScrollBarVertical.ViewportSize = Constants.SizeWheelScroll;
                        if (mScrollBarHorizontal is not null)
                        {
                            mScrollBarHorizontal.Minimum = 0;
                            // The horizontal range works the same way, with the vertical bar's
                            // width added back when that bar is shown.
                            mScrollBarHorizontal.Maximum = contentWidth - ActualWidth + 
                                                           (mScrollBarVertical.Visibility == Visibility.Visible ? mScrollBarVertical.Width : 0);
                            mScrollBarHorizontal.Value = 0;
                            mScrollBarHorizontal.SmallChange = 16;
                            mScrollBarHorizontal.ViewportSize = Constants.SizeWheelScroll;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes each cell's PropertyChanged to a repaint, then flattens the columns of all
        /// header groups in order. Because of this, index i in mWidthCol and mTitleList and edges i
        /// and i+1 in mXCellSourceList all describe CellList[i] of every row. Each call adds
        /// another subscription to every cell.
        /// </summary>
        public void UpdateItemsSource()
        {
            if (ItemsSource is null) return;
            //Подписка ячеек матрицы на события обновления данных и изменения цвета фона
            ItemsSource.RowList.ForEach(row => row.CellList.ForEach(item =>
                item.PropertyChanged += (sender, args) => mSkElement?.InvalidateVisual()));
            mXCellSourceList.Clear();
            mXCellSourceList.Add(0);
            mWidthCol.Clear();
            mTitleList.Clear();
            var autoWidth = 0;
            // Two groups holding columns of widths 50 and 30,40 give edges [0, 50, 80, 120] and
            // widths [50, 30, 40].
            foreach (var matrixModel in ItemsSource.TitleMatrix)
            {
                foreach (var queueColItem in matrixModel.ColList)
                {
                    //ширина колонки из текущего item
                    var curWidth = queueColItem.Width;
                    autoWidth += curWidth;
                    mXCellSourceList.Add(autoWidth);
                    mWidthCol.Add(curWidth);
                    mTitleList.Add(queueColItem);
                }
            }
            UpdateSizes();
            mSkElement?.InvalidateVisual();
        }

        /// <summary>
        /// Returns until UpdateSizes has set a visible row count. The body is painted first, so the
        /// column headers, the row titles and finally the top-left corner cover whatever the
        /// scrolled body pushes under them.
        /// </summary>
        private void SkElement_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            if (mCountVisibleRow == 0) return;
            var canvas = e.Surface.Canvas;
            canvas.Clear();
            // A half-pixel shift puts the 1 px strokes on pixel centres, so grid lines stay sharp.
            canvas.Translate(0.5f, 0.5f);
            var scale = 1;
            canvas.Scale(scale);
            
            PaintTitleBody(canvas);
            PaintTitleCol(canvas);
            PaintTitleRow(canvas);

            //Прорисовка левого верхнего угла таблицы

            canvas.DrawRect(0, 0, WidthInTitleRow, mCellHeight * RowCountInTitleCol, new SKPaint { IsAntialias = mAntialias, Color = SKColors.LightGray, Style = SKPaintStyle.Stroke, StrokeWidth = 1 });
            // Fills the corner white with a border so it covers header and row-title content that
            // scrolls beneath it.
            DrawCell(SKColors.White, canvas, 0, 0, WidthInTitleRow, mCellHeight * RowCountInTitleCol);
        }

        /// <summary>
        /// Finds the first column whose right edge lies past the horizontal scroll value. With
        /// edges [0, 50, 130, 200] and a value of 60, the first edge above 60 is 130 at index 2, so
        /// startCol is 1; a value of 0 gives startCol 0.
        /// </summary>
        private void PaintTitleBody(SKCanvas canvas)
        {
            //Определение видимых столбцов -1
            var startCol = 0;
            for (var i = 0; i < mXCellSourceList.Count; i++)
            {
                if (mXCellSourceList[i] > mScrollBarHorizontal.Value)
                {
                    startCol = i - 1;
                    break;
                }
            }

            //Определение видимых столбцов +1
            var finishCol = 0;
            // finishCol is the first edge that reaches the right side of the visible surface,
            // measured after the row-title column; columns from startCol up to finishCol minus 1
            // are drawn.
            for (var i = 0; i < mXCellSourceList.Count; i++)
            {
                if (WidthInTitleRow + (mXCellSourceList[i]) >= (mScrollBarHorizontal.Value + (mSkElement.Width - 1)))
                {
                    finishCol = i;
                    break;
                }
            }



            // Save and Restore keep the translations of this body pass from moving the later
            // header and row-title passes.
            canvas.Save();
            canvas.Translate(WidthInTitleRow, mCellHeight * RowCountInTitleCol);
            // Moves the origin left by the part of startCol that is scrolled off, and up by the
            // part of the first row that is scrolled off. A horizontal value of 60 with edge 50
            // shifts by -10; a vertical value of 37 shifts by -12 and starts at row 1.
            canvas.Translate(-(int)(mScrollBarHorizontal.Value - mXCellSourceList[startCol]),
                -(int)(mScrollBarVertical.Value % mCellHeight));

            var iteratorStart = (int)(mScrollBarVertical.Value / mCellHeight);

            // Draws the visible data rows plus one extra for the partly visible last row, and
            // stops at the end of RowList.
            for (var row = iteratorStart; row < iteratorStart + mCountVisibleRow - RowCountInTitleCol + 1 && row < ItemsSource.RowList.Count; row++)
            {
                var currentRow = ItemsSource.RowList[row];
                var x = 0;
                for (int col = startCol; col < finishCol; col++)
                {
                    //ячейка
                    var item = currentRow.CellList[col];
                    //Ширина ячейки
                    var width = mWidthCol[col];
                    DrawCell(item.BackgroundColor, canvas, x, 0, width, mCellHeight);

                    DrawContent(canvas, item, x, 0, width, HorizontalAlignment.Left);

                    // The whole row and the whole column under the pointer get a light tint, and
                    // the hovered cell itself gets a darker one.
                    if (mSelectRowIndex == row || mSelectColIndex == col)
                    {
                        var color = mSelectRowIndex == row && mSelectColIndex == col ? new SKColor(0x00,0x00,0x00,0x33) : new SKColor(0x00,0x00,0x00,0x11);
                        canvas.DrawRect(x, 0, width, mCellHeight, new SKPaint { IsAntialias = mAntialias, Style = SKPaintStyle.Fill, Color = color});
                    }

                    x += width;
                }

                // Each row moves the origin down 25 px, so every cell is drawn at y 0 relative to
                // its row.
                canvas.Translate(0, mCellHeight);
            }

            canvas.Restore();
        }

        //Прорисовка заголовков колонок
        private void PaintTitleCol(SKCanvas canvas)
        {
            // The column headers follow only the horizontal scroll and stay fixed vertically.
            canvas.Save();
            canvas.Translate(WidthInTitleRow, 0);
            canvas.Translate(-(int)mScrollBarHorizontal.Value, 0);

            // Counts flattened columns across all groups so it can be compared with
            // mSelectColIndex, which uses the same flat indexing.
            var startIndex = -1;
            foreach (var autoTitle in ItemsSource.TitleMatrix)
            {
                var x = 0;
                foreach (var cellTitle in autoTitle.ColList )
                {
                    startIndex++;
                    // A group with several columns, or with one titled column, draws its
                    // sub-columns in the second header row and its title in the first. A group
                    // with one untitled column gets a single cell spanning all header rows
                    // instead.
                    if (autoTitle.ColList.Count > 1 || !string.IsNullOrEmpty(autoTitle.ColList[0].Text))
                    {
                        DrawCell(cellTitle.BackgroundColor, canvas, x, mCellHeight, cellTitle.Width, mCellHeight);

                        var cellContent = cellTitle;
                        DrawContent(canvas, cellContent, x, mCellHeight, cellTitle.Width);
                        // The highlight for the selected column is drawn in the bottom header row.
                        if (mSelectColIndex == startIndex)
                        {
                            canvas.DrawRect(x, mCellHeight * (ItemsSource.RowCountInTitleCol - 1), cellTitle.Width,
                                mCellHeight,
                                new SKPaint
                                {
                                    IsAntialias = mAntialias, Style = SKPaintStyle.Fill,
                                    Color = new SKColor(0x00, 0x00, 0x00, 0x11)
                                });
                        }
                    }

                    x += cellTitle.Width;
                }

                var height = autoTitle.ColList.Count > 1 || !string.IsNullOrEmpty(autoTitle.ColList[0].Text)
                    ? mCellHeight
                    : mCellHeight * ItemsSource.RowCountInTitleCol;
                // Centres the spanning title vertically; with 2 header rows the offset is 25 * 1 /
                // 2 = 12.
                var offSet = autoTitle.ColList.Count > 1 || !string.IsNullOrEmpty(autoTitle.ColList[0].Text) ? 0 :
                    mCellHeight * (ItemsSource.RowCountInTitleCol - 1) / 2;

                // x now holds the group's total width, so the group title cell spans all of its
                // sub-columns.
                DrawCell(SKColors.White, canvas, 0, 0, x, height);

                DrawContent(canvas, autoTitle.Title, 0, offSet, x);
                // A single-column group highlights its whole spanning cell; both branches draw the
                // same rectangle.
                if (autoTitle.ColList.Count < 2 && mSelectColIndex == startIndex)
                {
                    if (ItemsSource.RowCountInTitleCol == 1)
                    {
                        canvas.DrawRect(0, 0, x, mCellHeight * (ItemsSource.RowCountInTitleCol), 
                            new SKPaint
                                {IsAntialias = mAntialias, Style = SKPaintStyle.Fill, Color = new SKColor(0x00, 0x00, 0x00, 0x11)});
                    }
                    else
                    {
                        canvas.DrawRect(0, 0, x, mCellHeight * (ItemsSource.RowCountInTitleCol), 
                            new SKPaint
                                {IsAntialias = mAntialias, Style = SKPaintStyle.Fill, Color = new SKColor(0x00, 0x00, 0x00, 0x11)});

                    }
                }

                // Moves the origin past this group so the next group starts at x 0.
                canvas.Translate(x, 0);
            }

            canvas.Restore();
        }

        /// <summary>
        /// Uses the same vertical offset and row range as PaintTitleBody so titles line up with
        /// their rows. There is no horizontal shift, so row titles stay put while the body scrolls
        /// sideways.
        /// </summary>
        private void PaintTitleRow(SKCanvas canvas)
        {
            canvas.Save();
            canvas.Translate(0, mCellHeight * RowCountInTitleCol);

            canvas.Translate(0, -(int)(mScrollBarVertical.Value % mCellHeight));
            var iteratorStart = (int)(mScrollBarVertical.Value / mCellHeight);

            for (var row = iteratorStart; row < iteratorStart + mCountVisibleRow - RowCountInTitleCol + 1 && row < ItemsSource.RowList.Count; row++)
            {
                var currentRow = ItemsSource.RowList[row];
                var x = 0;
                foreach (var cellTitleModel in currentRow.TitleList)
                {
                    DrawCell(cellTitleModel.BackgroundColor, canvas, x, 0, cellTitleModel.Width, mCellHeight);
                    DrawContent(canvas, cellTitleModel, x, 0, cellTitleModel.Width, HorizontalAlignment.Left);
                    // The title cells of the row under the pointer get the same light tint as the
                    // body row.
                    if (mSelectRowIndex == row)
                    {
                        canvas.DrawRect(x, 0, cellTitleModel.Width, mCellHeight,
                            new SKPaint
                            {
                                IsAntialias = mAntialias, 
                                Style = SKPaintStyle.Fill, 
                                Color = new SKColor(0x00, 0x00, 0x00, 0x11)
                            });
                    }
                    x += cellTitleModel.Width;
                }

                canvas.Translate(0, mCellHeight);

            }

            canvas.Restore();
        }

        /// <summary>
        /// col and rowMatrix are the x and y of the cell's top-left corner in the current canvas
        /// space, and text baselines sit 17 px below y. The content drawn depends on the runtime
        /// type of the cell; a type not listed here draws nothing beyond its background.
        /// </summary>
        private void DrawContent(
            SKCanvas canvas,
            CellModelBase item,
            int col,
            int rowMatrix,
            int cellWidth,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center)
        {
            switch (item)
            {
                case CellTitleModel m:
                    switch (horizontalAlignment)
                    {
                        case HorizontalAlignment.Center:
                            DrawBlackText(canvas, m.Text, col + cellWidth / 2, rowMatrix + mTextOffset,
                                SKTextAlign.Center);
                            break;
                        case HorizontalAlignment.Left:
                            DrawBlackText(canvas, m.Text, col + mLeftPaddingTitleRow, rowMatrix + mTextOffset,
                                SKTextAlign.Left);
                            break;
                    }

                    break;

                case CellCheckedModel c:
                    if (c.IsChecked)
                        DrawChecked(canvas, col, rowMatrix, cellWidth);
                    break;
                // A LED cell in Checked mode shows the tick mark; in any other mode it shows its
                // Content in bold, centred.
                case CellLedModel l:
                    if (l.LedMode == LedModeEnum.Checked)
                    {
                        DrawChecked(canvas, col, rowMatrix, cellWidth);
                        break;
                    }
                    DrawBlackText(canvas, l.Content.ToString(), col + cellWidth / 2, rowMatrix + mTextOffset,
                        SKTextAlign.Center, SKFontStyleWeight.Bold);
                    break;
                case CellTextModel k:
                    DrawBlackText(canvas, k.WindowText, col + mLeftPaddingTitleRow, rowMatrix + mTextOffset,
                        SKTextAlign.Left);
                    break;
                case CellOscModel o:
                    DrawBlackText(canvas, o.WindowText, col + cellWidth / 2, rowMatrix + mTextOffset,
                        SKTextAlign.Center);
                    break;
            }
        }

        //Отрисовка ячейки
        private void DrawCell(SKColor backgroundColor, SKCanvas canvas, int x, int y, int width, int height)
        {
            //Фон
            canvas.DrawRect(x, y, width, height, new SKPaint 
                { IsAntialias = mAntialias, Color = IsEnabled ? backgroundColor : new SKColor(0xF4, 0xF4, 0xF4, 0xFF), Style = SKPaintStyle.Fill});

            //Рамка
            canvas.DrawRect(x, y, width, height, new SKPaint
                { IsAntialias = mAntialias, Color = SKColors.LightGray, Style = SKPaintStyle.Stroke, StrokeWidth = 1 });
        }

        /// <summary>
        /// Centres a 25 px square in the cell, and the tick path is drawn inside that square; a 60
        /// px cell gives dx = (60 - 25) / 2 = 17.
        /// </summary>
        private static void DrawChecked(SKCanvas canvas, int col, int row, int cellWidth)
        {
            var dx = (cellWidth - mCellHeight) / 2;
            canvas.Save();
            canvas.Translate(col + dx, row);
            canvas.DrawPath(SKPath.ParseSvgPathData("M8 12 l 4 4 l 5 -8"), new SKPaint
                { IsAntialias = mAntialias, StrokeWidth = 2, Style = SKPaintStyle.Stroke, Color = SKColors.Black });
            canvas.Restore();
        }

        //Вывод текста в заголовке
        private void DrawBlackText(SKCanvas canvas, string text, int col, int row,
            SKTextAlign textAlign = SKTextAlign.Left, SKFontStyleWeight weight = SKFontStyleWeight.Normal)
        {
            // Only Bold selects the bold typeface; any other weight falls back to the normal one.
            var typeface = weight == SKFontStyleWeight.Bold ? mTypefaceBold : mTypefaceNormal;

            // Null or empty text draws nothing.
            if(!string.IsNullOrEmpty(text))
                canvas.DrawText(text, col, row,
                    new SKPaint { Typeface = typeface, TextAlign = textAlign, TextSize = mTextSize, IsAntialias = mAntialias, Style = SKPaintStyle.Fill, Color = SKColors.Black});
        }

        //Обработчик нажатия мыши
        private void SKElement_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Uses the cell found by the last mouse move, not the click position; header clicks
            // (row -1) and rows past the end of RowList are ignored.
            var rowIndex = mSelectRowIndex;
            var colIndex = mSelectColIndex;

            if (colIndex >= 0 && rowIndex >= 0 && rowIndex < ItemsSource.RowList.Count)
            {
                //Получение ячейки на которой произошло нажатие мыши

                var selectedCellItem = ItemsSource.RowList[rowIndex].CellList[colIndex];
                switch (selectedCellItem)
                {
                    case CellCheckedModel ch:
                        if (e.LeftButton != MouseButtonState.Pressed || !ch.IsEnabled) break;
                        ch.IsChecked = !ch.IsChecked;
                        break;

                    // Each left click advances the LED to the next enum value up to Checked, then
                    // wraps to Off.
                    case CellLedModel l:
                        if (e.LeftButton != MouseButtonState.Pressed || !l.IsEnabled) break;
                        if (l.LedMode < LedModeEnum.Checked)
                        {
                            l.LedMode = ++l.LedMode;
                        }
                        else
                        {
                            l.LedMode = LedModeEnum.Off;
                        }

                        break;
                    // Needs a left double click; it finds the row's message cell with the opposite
                    // IsLocal flag, so the editor always receives the local cell first and the
                    // other one second. Nothing opens if the row has no partner cell.
                    case CellMsgModel m:
                        if (e.LeftButton != MouseButtonState.Pressed || e.ClickCount != 2 || !m.IsEnabled) break;
                        if (m.IsLocal)
                        {
                            var englishCell = ItemsSource.RowList[rowIndex].CellList.Where(g => g is CellMsgModel && !((CellMsgModel)g).IsLocal).FirstOrDefault() as CellMsgModel;
                            if (englishCell is null) break;
                            ShowEditMessage(e, ItemsSource.RowList[rowIndex].Title, m, englishCell);
                        }
                        else
                        {
                            var localCell = ItemsSource.RowList[rowIndex].CellList.Where(g => g is CellMsgModel && ((CellMsgModel)g).IsLocal).FirstOrDefault() as CellMsgModel;
                            if (localCell is null) break;
                            ShowEditMessage(e, ItemsSource.RowList[rowIndex].Title, localCell, m);
                        }
                        break;
                    // Advances the mode on each left click up to Signal, then wraps to Off.
                    case CellOscModel o:
                        if (e.LeftButton == MouseButtonState.Pressed && o.IsEnabled)
                        {
                            if (o.OscMode < OscModeEnum.Signal)
                            {
                                o.OscMode = ++o.OscMode;
                            }
                            else
                            {
                                o.OscMode = OscModeEnum.Off;
                            }
                        }
                        break;
                }
                mSkElement?.InvalidateVisual();
            }
        }

        /// <summary>
        /// Shows a modal editor bound to a view model built from the active document, the row title
        /// and both message cells; ShowDialog blocks until the window closes, and its result is
        /// ignored.
        /// </summary>
        private void ShowEditMessage(MouseButtonEventArgs e, string title, CellMsgModel localCell, CellMsgModel englishCell)
        {
            if (e.LeftButton == MouseButtonState.Pressed && e.ClickCount == 2)
            {
                EditMessageWindow wnd = new();
                EditMessageWindowViewModel vm = new(wnd,
                    Singleton.Instance.ActiveDocument,
                    title, localCell, englishCell);
                wnd.DataContext = vm;
                wnd.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                _ = wnd.ShowDialog();
            }
        }

        //Обработчик движения мыши
        private void SkElementOnMouseMove(object sender, MouseEventArgs e)
        {
            // Passes false so a plain move repaints and restarts the tooltip timer only when the
            // hovered row or column changes.
            UpdateData(false);
        }

        //Обновление данных связанных с перемещением мыши
        private void UpdateData(bool isUpdate = true)
        {
            // IsChangeSelectionRowCol is the left operand, so it always runs and refreshes the
            // pointer position and selection, even when isUpdate already forces the update.
            if (IsChangeSelectionRowCol() || isUpdate)
            {
                PopupIsVisible = false;
                mTooltipDispatcherTimer.Start();
                mSkElement?.InvalidateVisual();
            }
        }

        //Обработчик ухода мыши с элемента
        private void SkElementOnMouseLeave(object sender, MouseEventArgs e)
        {
            // Clearing both indices removes every hover highlight and keeps ShowToolTip from
            // showing anything.
            base.OnMouseLeave(e);
            mTooltipDispatcherTimer.Stop();
            PopupIsVisible = false;
            mSelectColIndex = -1;
            mSelectRowIndex = -1;
            mSkElement?.InvalidateVisual();
        }

        //Перемещение по таблице с помощью кнопок клавиатуры
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            e.Handled = true;
            // Shift switches the page keys to horizontal scrolling by the visible body width;
            // without it they scroll vertically by the visible body height. ScrollBar clamps each
            // assigned value to its Minimum and Maximum.
            if (KeyHelper.IsShiftPressed)
            {
                switch (e.Key)
                {
                    case Key.PageUp:
                        mScrollBarHorizontal.Value -= mSkElement.Width - WidthInTitleRow;
                        break;
                    case Key.PageDown:
                        mScrollBarHorizontal.Value += mSkElement.Width - WidthInTitleRow;
                        break;
                    case Key.Home:
                        mScrollBarHorizontal.Value = 0;
                        break;
                    case Key.End:
                        mScrollBarHorizontal.Value = mScrollBarHorizontal.Maximum;
                        break;
                    default:
                        // Keys not listed are left unhandled so they can bubble on; a refresh
                        // still follows for every key.
                        e.Handled = false;
                        break;
                }
            }
            else
            {
                switch (e.Key)
                {
                    case Key.PageUp:
                        mScrollBarVertical.Value -= mSkElement.Height - HeightInTitleCol;
                        break;
                    case Key.PageDown:
                        mScrollBarVertical.Value += mSkElement.Height - HeightInTitleCol;
                        break;
                    case Key.Home:
                        mScrollBarVertical.Value = 0;
                        break;
                    case Key.End:
                        mScrollBarVertical.Value = mScrollBarVertical.Maximum;
                        break;
                    default:
                        e.Handled = false;
                        break;
                }
            }

            // Scrolling changes what lies under the pointer without moving the mouse, so the
            // selection is recomputed and a repaint is forced.
            UpdateData(true);
        }

        //Добавление минивода к скролл барам
        private void ScrollBarVerticalOnScroll(object sender, ScrollEventArgs e)
        {
            UpdateData(true);
        }

        private void ScrollBarVerticalOnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Moves one fixed step per wheel event whatever the size of the delta; a positive
            // delta (wheel away from the user) lowers the value and scrolls up.
            mScrollBarVertical.Value -= Constants.SizeWheelScroll * Math.Sign(e.Delta);
            UpdateData(true);
        }

        private void ScrollBarHorizontalOnScroll(object sender, ScrollEventArgs e)
        {
            UpdateData(true);
        }

        private void ScrollBarHorizontalOnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            mScrollBarHorizontal.Value -= Constants.SizeWheelScroll * Math.Sign(e.Delta);
            UpdateData(true);
        }

        //Доьавление миниколеса основной области таблицы
        private void SkElementOnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Holding either Shift key turns wheel movement over the grid into horizontal
            // scrolling.
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                mScrollBarHorizontal.Value -= Constants.SizeWheelScroll * Math.Sign(e.Delta);
            }
            else
            {
                mScrollBarVertical.Value -= Constants.SizeWheelScroll * Math.Sign(e.Delta);
            }

            UpdateData(true);
        }

        //Задержка перед показом выпадающей подсказки
        private void ShowToolTip()
        {
            // Tooltips come only from column titles, and are shown only while the pointer is over
            // the header area (row index -1) of a column with non-empty tooltip text.
            if (mSelectColIndex < 0 || mSelectColIndex > mTitleList.Count - 1)
                return;
            var titleItem = mTitleList[mSelectColIndex];
            if(titleItem is null) return;
            var tooltip = titleItem.ToolTip;
            if (mSelectRowIndex < 0 && mSelectColIndex >= 0 && !string.IsNullOrEmpty(tooltip))
            {
                PopupText = tooltip;
                PopupX = mMousePosition.X;
                // Places the popup 20 px below the pointer in the surface's coordinates.
                PopupY = mMousePosition.Y + 20;
                PopupIsVisible = true;
            }
            else
            {
                PopupIsVisible = false;
            }
        }

        private void TooltipDispatcherTimerOnTick(object sender, EventArgs e)
        {
            // The timer keeps ticking while the pointer moves, and fires the tooltip only after
            // more than 100 ms without a selection check, then stops until UpdateData starts it
            // again.
            if (( DateTime.Now - mPreviousMouseMoveTime).TotalMilliseconds > mDelayToolTip)
            {
                mTooltipDispatcherTimer.Stop();
                ShowToolTip();
            }
        }

        //Обновление позиции мыши
        private bool IsChangeSelectionRowCol()
        {
            var selectedRowIndex = mSelectRowIndex;
            var selectedColIndex = mSelectColIndex;

            mPreviousMouseMoveTime = DateTime.Now;
            // Reads the cursor in screen pixels through Windows Forms and converts it into the
            // surface's coordinate space.
            mMousePosition = mSkElement.PointFromScreen(new Point(System.Windows.Forms.Cursor.Position.X, 
                System.Windows.Forms.Cursor.Position.Y)).ToSKPoint();

            // The indices change only while the pointer is over the surface with a source set;
            // outside it they keep their values until MouseLeave clears them.
            if (mSkElement.IsMouseOver && ItemsSource is not null)
            {
                mSelectRowIndex = GetRowIndex((int)mMousePosition.Y);
                mSelectColIndex = GetColIndex((int)mMousePosition.X);
            }

            return mSelectRowIndex != selectedRowIndex || mSelectColIndex != selectedColIndex;
        }

        /// <summary>
        /// Positions in the header area give -1; below it the scroll offset is added before
        /// dividing by the row height. With a 50 px header, y 80 and a scroll of 37: (30 + 37) / 25
        /// = 2.68, so row 2. The result can go past the last row.
        /// </summary>
        public int GetRowIndex(int y)
        {
            return y - HeightInTitleCol >= 0
                ? (int)Math.Floor((y - HeightInTitleCol + mScrollBarVertical.Value) / mCellHeight)
                : -1;
        }

        /// <summary>
        /// Compares x with each column's right edge, shifted by the row-title width and the
        /// horizontal scroll. The first edge at or past x gives i - 1, so x inside the row-title
        /// column yields -1 at edge 0. With a title width of 100, edges [0, 50, 130] and no scroll,
        /// x 120 gives column 0; x past the last edge gives -1.
        /// </summary>
        public int GetColIndex(int x)
        {
            for (var i = 0; i < mXCellSourceList.Count; i++)
            {
                if (x <= WidthInTitleRow + mXCellSourceList[i] - mScrollBarHorizontal.Value)
                {
                    return i - 1;
                }
            }

            return -1;
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Assigns and raises PropertyChanged only when the value actually differs, and reports
        /// whether it did.
        /// </summary>
        private bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value)) return false;
            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        #endregion
        
        /// <summary>
        /// Releases the two cached typefaces.
        /// </summary>
        public void Dispose()
        {
            mTypefaceNormal?.Dispose();
            mTypefaceBold?.Dispose();
        }
    }
}
