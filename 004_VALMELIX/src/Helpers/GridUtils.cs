/*
 * Builds WPF GridView columns for the matrix grids from DataTemplates made in code, and handles
 * the mouse clicks those templates wire up. Most cell templates bind into the row object by path,
 * usually to a list element by index such as OutputList[3] or LedList[0]. So the columns generated
 * for a list must match the order and length of the cell lists in every row. The Generate…Columns
 * methods return ordered lists for the caller to put into a grid. The click handlers change the
 * bound cell model in place, and the text-column handler opens a modal message editor owned by the
 * window passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels;
using VALMELIX.Windows;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using CheckBox = System.Windows.Controls.CheckBox;
using Label = System.Windows.Controls.Label;

namespace VALMELIX.Helpers
{
    public class GridUtils
    {
        private readonly Window mWindow;
        /// <summary>
        /// mWindow becomes the Owner of the message editor dialog; mAppText supplies the localized
        /// headers of the event columns.
        /// </summary>
        private readonly ApplicationTextViewModel mAppText;

        public GridUtils(Window window)
        {
            mWindow = window;
            mAppText = Singleton.Instance.AppText;
        }

        /// <summary>
        /// Генерация столбцов Грида
        /// </summary>
        /// <param name="index"></param>
        public static FixedWidthColumn GenerateTitleColumns(int index)
        {
            // Builds a bordered TextBlock template showing one title text; no header or width is
            // set here, so the caller sets FixedWidth, as GenerateGridColumnsTitle does.
            var text = new FrameworkElementFactory(typeof(TextBlock));
            // The path is relative to the row, e.g. index 1 gives TitleList[1].WindowText.
            text.SetBinding(TextBlock.TextProperty, new Binding($"TitleList[{index}].WindowText"));
            text.SetValue(FrameworkElement.MarginProperty, new Thickness(6, 0, 6, 0));
            text.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, new SolidColorBrush(Constants.MatrixBorderColor));
            border.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, 1, 1));
            // Negative margins stretch the border past the cell's own spacing, so the right and
            // bottom lines of neighbouring cells join into grid lines; GenerateCheckBoxColumn uses
            // the same values.
            border.SetValue(FrameworkElement.MarginProperty, new Thickness(-7, -3, -6, -3));
            border.SetValue(FrameworkElement.HeightProperty, (double)27);
            border.AppendChild(text);
            var dataTemplate = new DataTemplate { VisualTree = border };

            var d1 = new FixedWidthColumn {
                    CellTemplate = dataTemplate
                };
            return d1;
        }

        /// <summary>
        /// Генерация столбца выходного реле
        /// </summary>
        /// <param name="title"></param>
        /// <param name="name"></param>
        /// <param name="index"></param>
        /// <param name="titleColor"></param>
        private FixedWidthColumn GenerateOutColumn(string title, string name, int index, SolidColorBrush titleColor = null)
        {
            // Each cell is a 28 by 28 checkbox whose look comes from the MatrixCheckBoxStyle
            // resource, attached as a dynamic resource reference.
            FrameworkElementFactory checkBox = new FrameworkElementFactory(typeof(CheckBox));
            checkBox.SetValue(FrameworkElement.HeightProperty, (double)28);
            checkBox.SetValue(FrameworkElement.WidthProperty, (double)28);
            checkBox.SetValue(Control.BorderThicknessProperty, new Thickness(0, 0, 1, 1));
            checkBox.SetValue(Control.BorderBrushProperty, new SolidColorBrush(Constants.MatrixBorderColor));
            checkBox.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch);
            checkBox.SetValue(FrameworkElement.MarginProperty, new Thickness(-7, -3, -7, -4));
            checkBox.SetResourceReference(Control.StyleProperty, "MatrixCheckBoxStyle");
            // DataContext is narrowed to the output cell at this index, so the next three bindings
            // name CellCheckedModel properties directly.
            checkBox.SetBinding(FrameworkElement.DataContextProperty, new Binding($"{nameof(RowMatrixModel.OutputList)}[{index}]"));
            checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(CellCheckedModel.IsChecked)));
            // Binding IsHitTestVisible to IsEnabled makes disabled cells ignore mouse clicks while
            // still showing their checked state and colour.
            checkBox.SetBinding(UIElement.IsHitTestVisibleProperty, new Binding(nameof(CellCheckedModel.IsEnabled)));
            checkBox.SetBinding(Control.BackgroundProperty, new Binding(nameof(CellCheckedModel.BackgroundColor)));

            // A GridViewColumnHeader object is used instead of plain text so the header can carry
            // a background brush and a tooltip; a null or empty name leaves no tooltip.
            GridViewColumnHeader header = new GridViewColumnHeader();
            header.Content = title;
            header.Background = titleColor;
            header.ToolTip = string.IsNullOrEmpty(name) ? null : name;

            DataTemplate dataTemplate = new DataTemplate
            {
                VisualTree = checkBox
            };

            return new FixedWidthColumn
            {
                CellTemplate = dataTemplate,
                Header = header,
            };
        }

        /// <summary>
        /// Генерация столбца светодиода
        /// </summary>
        /// <param name="title"></param>
        /// <param name="name"></param>
        /// <param name="titleColor"></param>
        /// <param name="index"></param>
        /// <param name="fixedWidth"></param>
        private FixedWidthColumn GenerateLedModeColumn(string title, string name, SolidColorBrush titleColor, int index,
            int fixedWidth = 26)
        {
            // The label shows the LED cell's Content, which is either text or a check mark shape,
            // and a mouse press on it steps the mode through LedMode_MouseDown.
            FrameworkElementFactory label = new FrameworkElementFactory(typeof(Label));
            label.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Center);
            label.SetValue(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center);
            label.SetValue(Control.FontWeightProperty, FontWeights.Bold);
            label.SetValue(Control.PaddingProperty, new Thickness(0, 0, 0, 0));
            label.SetResourceReference(FrameworkElement.StyleProperty, "LabelEnabledColor");
            // With DataContext narrowed to LedList[index], LedMode_MouseDown finds a
            // CellMatrixLedModel as the sender's DataContext.
            label.SetBinding(FrameworkElement.DataContextProperty, new Binding($"{nameof(RowMatrixModel.LedList)}[{index}]"));
            label.SetBinding(UIElement.IsHitTestVisibleProperty, new Binding(nameof(CellModel.IsEnabled)));
            label.SetBinding(Control.BackgroundProperty, new Binding(nameof(CellModel.BackgroundColor)));
            label.SetBinding(ContentControl.ContentProperty, new Binding(nameof(CellMatrixLedModel.Content)));
            label.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(LedMode_MouseDown));
            
            // The border takes its look from the MatrixBorderStyle resource, not from local
            // values.
            FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
            border.SetResourceReference(FrameworkElement.StyleProperty, "MatrixBorderStyle");
            border.AppendChild(label);

            GridViewColumnHeader header = new GridViewColumnHeader();
            header.Content = title;
            header.Background = titleColor;
            header.ToolTip = string.IsNullOrEmpty(name) ? null : name;

            DataTemplate dataTemplate = new DataTemplate
                { VisualTree = border };

            return new FixedWidthColumn {
                CellTemplate = dataTemplate,
                Header = header,
                FixedWidth = fixedWidth
            };
        }

        /// <summary>
        /// Генерация столбца чекбокса
        /// </summary>
        /// <param name="title"></param>
        /// <param name="index"></param>
        public FixedWidthColumn GenerateCheckBoxColumn(string title, int index)
        {
            // Meant for RowModel rows: DataContext is ColumnsList[index], and IsChecked is bound
            // by name, so it only takes effect where the element at that index is a
            // CellCheckedModel.
            var checkBox = new FrameworkElementFactory(typeof(CheckBox));
            checkBox.SetBinding(FrameworkElement.DataContextProperty, new Binding($"{nameof(RowModel.ColumnsList)}[{index}]"));
            checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(CellCheckedModel.IsChecked)));
            checkBox.SetBinding(UIElement.IsHitTestVisibleProperty, new Binding(nameof(CellModel.IsEnabled)));
            checkBox.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            checkBox.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, new SolidColorBrush(Constants.MatrixBorderColor));
            border.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, 1, 1));
            border.SetValue(FrameworkElement.MarginProperty, new Thickness(-7, -3, -6, -3));
            border.SetValue(FrameworkElement.HeightProperty, (double)27);

            border.AppendChild(checkBox);

            var dataTemplate = new DataTemplate { VisualTree = border };

            // Header is a plain string and no FixedWidth is set here.
            return new FixedWidthColumn {
                CellTemplate = dataTemplate,
                Header = title
            };
        }

        public FixedWidthColumn GenerateTextColumn(string title, string sourceName, int fixedWidth, bool isDoubleClick = true)
        {
            // Unlike the other cell builders, this one keeps the row as DataContext and prefixes
            // every path with sourceName, e.g. "EventMsgRu" gives EventMsgRu.WindowText,
            // EventMsgRu.IsEnabled and EventMsgRu.BackgroundColor.
            FrameworkElementFactory label = new FrameworkElementFactory(typeof(Label));
            label.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Left);
            label.SetValue(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center);
            label.SetValue(Control.PaddingProperty, new Thickness(6, 0, 6, 0));
            label.SetResourceReference(FrameworkElement.StyleProperty, "LabelEnabledColor");
            label.SetBinding(ContentControl.ContentProperty, new Binding(sourceName + ".WindowText"));
            label.SetBinding(UIElement.IsHitTestVisibleProperty, new Binding(sourceName + ".IsEnabled"));
            label.SetBinding(Control.BackgroundProperty, new Binding(sourceName + ".BackgroundColor"));
            // Keeping the row as DataContext is what lets EditMessage_MouseDown read a
            // RowMatrixModel from the label; pass false to leave the label without the editor, as
            // GenerateGridColumns does for its numbered columns.
            if (isDoubleClick)
            {
                label.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(EditMessage_MouseDown));
            }

            FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
            border.SetResourceReference(FrameworkElement.StyleProperty, "MatrixBorderStyle");
            border.AppendChild(label);

            DataTemplate dataTemplate = new DataTemplate
            { VisualTree = border };

            return new FixedWidthColumn {
                CellTemplate = dataTemplate,
                Header = title,
                FixedWidth = fixedWidth
            };
        }

        public FixedWidthColumn GenerateOscModeColumn(string title, int fixedWidth)
        {
            // Binds to the row's single EventOscMode cell, not to a list element; the label text
            // follows OscMode because the cell raises a change for WindowText.
            FrameworkElementFactory label = new FrameworkElementFactory(typeof(Label));
            label.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Center);
            label.SetValue(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center);
            label.SetValue(Control.PaddingProperty, new Thickness(0, 0, 0, 0));
            label.SetResourceReference(FrameworkElement.StyleProperty, "LabelEnabledColor");
            label.SetBinding(FrameworkElement.DataContextProperty, new Binding(nameof(RowMatrixModel.EventOscMode)));
            label.SetBinding(ContentControl.ContentProperty, new Binding(nameof(CellMatrixOscModel.WindowText)));
            label.SetBinding(UIElement.IsHitTestVisibleProperty, new Binding(nameof(CellModel.IsEnabled)));
            label.SetBinding(Control.BackgroundProperty, new Binding(nameof(CellModel.BackgroundColor)));
            // A single press, not a double click, steps the mode in OscMode_MouseDown.
            label.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(OscMode_MouseDown));

            FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
            border.SetResourceReference(FrameworkElement.StyleProperty, "MatrixBorderStyle");
            border.AppendChild(label);

            DataTemplate dataTemplate = new DataTemplate
            { VisualTree = border };

            return new FixedWidthColumn {
                CellTemplate = dataTemplate,
                Header = title,
                FixedWidth = fixedWidth
            };
        }

        private void EditMessage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Needs a left-button double click; the first click of the pair has ClickCount 1 and
            // is ignored.
            if (e.LeftButton == MouseButtonState.Pressed && e.ClickCount == 2)
            {
                // The label's DataContext is the whole row because GenerateTextColumn does not
                // narrow it; a sender with any other DataContext does nothing.
                RowMatrixModel item = (sender as FrameworkElement)?.DataContext as RowMatrixModel;
                if (item != null)
                {
                    // ShowDialog blocks until the editor closes; the view model gets the active
                    // document and the row, and the window opens centred on mWindow.
                    EditMessageWindow window = new EditMessageWindow {Owner = mWindow};
                    EditMessageWindowViewModel viewModel = new EditMessageWindowViewModel(window,
                        Singleton.Instance.ActiveDocument, item);
                    window.DataContext = viewModel;
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    window.ShowDialog();
                }
            }
        }

        private void OscMode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                CellMatrixOscModel item = (sender as FrameworkElement)?.DataContext as CellMatrixOscModel;
                if (item != null)
                {
                    // Steps to the next enum value and wraps to Off after StartByFrontLoss, e.g. a
                    // press on StartByFrontLoss sets Off; the OscMode setter then raises
                    // WindowText so the label text follows.
                    if (item.OscMode < OscModeEnum.StartByFrontLoss)
                    {
                        item.OscMode++;
                    }
                    else
                    {
                        item.OscMode = OscModeEnum.Off;
                    }
                }
            }
        }

        private void LedMode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                CellMatrixLedModel item = (sender as FrameworkElement)?.DataContext as CellMatrixLedModel;
                if (item != null)
                {
                    // Same cycle for LEDs: each press moves one value up until Checked, the next
                    // press goes back to Off, and the setter raises Content so the label redraws.
                    if (item.LedMode < LedModeEnum.Checked)
                    {
                        item.LedMode++;
                    }
                    else
                    {
                        item.LedMode = LedModeEnum.Off;
                    }
                }
            }
        }

        /// <summary>
        /// Генерация столбцов "Название" для Грида
        /// </summary>
        public List<FixedWidthColumn> GenerateGridColumnsTitle(bool isProtection, bool isExistNumberName)
        {
            // With a number column the widths are 30 plus 255, which is 285, the same as the
            // single non-protection column; a protection grid without numbers gets one column 200
            // wide.
            List<FixedWidthColumn> columns = new List<FixedWidthColumn>();
            if (isExistNumberName)
            {
                columns.Add(GenerateTitleColumns(0));
                columns.Add(GenerateTitleColumns(1));
                columns[0].FixedWidth = 30;
                columns[1].FixedWidth = 255;
            }
            else
            {
                columns.Add(GenerateTitleColumns(0));
                if (isProtection)
                {
                    columns[0].FixedWidth = 200;
                }
                else
                {
                    columns[0].FixedWidth = 285;
                }
            }

            return columns;
        }

        /// <summary>
        /// Генерация столбцов "Выходные реле" для Грида
        /// </summary>
        public List<FixedWidthColumn> GenerateGridColumnsOutput(List<DiscreteOutConfig> discreteOutList)
        {
            List<FixedWidthColumn> columns = new List<FixedWidthColumn>();

            foreach (DiscreteOutConfig item in discreteOutList)
            {
                // The column index is the config's position in discreteOutList, so each row's
                // OutputList must hold its cells in this same order; the header shows ElementName,
                // with Name as tooltip and no background brush.
                columns.Add(GenerateOutColumn(item.ElementName, item.Name, discreteOutList.IndexOf(item)));
            }

            return columns;
        }

        /// <summary>
        /// Генерация столбцов "Светодиоды" для Грида
        /// </summary>
        public List<FixedWidthColumn> GenerateGridColumnsLed(List<SignalLed> ledList)
        {
            List<FixedWidthColumn> columns = new List<FixedWidthColumn>();

            foreach (var item in ledList)
            {
                // LED headers use the LED colour as their background; each column is 26 wide and
                // binds LedList at the LED's position in ledList.
                columns.Add(GenerateLedModeColumn(item.Title, item.Name, item.Color, ledList.IndexOf(item), 26));
            }

            return columns;
        }

        /// <summary>
        /// Генерация столбцов "События" для Грида
        /// </summary>
        public List<FixedWidthColumn> GenerateGridColumnsEvent()
        {
            // Both message columns allow double-click editing by default; the order here, Russian,
            // English, then oscillogram start, is the order of the columns on screen.
            List<FixedWidthColumn> columns = new List<FixedWidthColumn>
            {
                GenerateTextColumn(mAppText.MessageInRussianText, nameof(RowMatrixModel.EventMsgRu), 350),
                GenerateTextColumn(mAppText.MessageInEnglishText, nameof(RowMatrixModel.EventMsgEn), 350),
                GenerateOscModeColumn(mAppText.OscilStartText, 125)
            };
            
            return columns;
        }
        
        /// <summary>
        /// Генерация столбцов для Грида
        /// </summary>
        public List<FixedWidthColumn> GenerateGridColumns(int countColumns)
        {
            // The result holds countColumns + 1 columns: the title column, then numbered columns
            // each 40 wide, bound to ColumnsList[i] and without double-click editing; e.g. 3 gives
            // headers "1", "2", "3". The title column's width is left unset.
            List<FixedWidthColumn> columns = new List<FixedWidthColumn>();
            columns.Add(GenerateTitleColumns(0));
            for (int i = 0; i < countColumns; i++)
            {
                try
                {
                    columns.Add(GenerateTextColumn(
                        (i + 1).ToString(), $"ColumnsList[{i}]", 40, false));
                }
                catch { }
            }

            return columns;
        }
    }
}
