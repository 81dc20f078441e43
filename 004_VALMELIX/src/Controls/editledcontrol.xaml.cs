/*
 * Code-behind for the LED editing view: clicking an ellipse asks its bound SignalLed to change
 * colour, a text box is held to two lines by trying each keystroke on the scratch box textBoxTemp
 * first, and unloading the control lets the EditLedViewModel run its Unload step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using VALMELIX.Configuration;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// EditLedControl.xaml 的交互 logic
    /// </summary>
    public partial class EditLedControl : UserControl
    {
        public EditLedControl()
        {
            InitializeComponent();
        }

        private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Ellipse ellipse = sender as Ellipse;
            if (ellipse != null)
            {
                SignalLed signalLed = ellipse.DataContext as SignalLed;
                if (signalLed != null)
                {
                    signalLed.ChangeColor();
                }
            }
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                TextBox textBox = sender as TextBox;
                // Enter is tried out by inserting a newline at the caret into a copy of the text;
                // textBoxTemp then reports how many lines that copy would take.
                string text = textBox.Text.Insert(textBox.CaretIndex, Environment.NewLine);
                textBoxTemp.Text = text;
                
                // Marking the event handled swallows the key, so a newline that would make a third
                // line is never added to the real box.
                if (textBoxTemp.LineCount > 2)
                    e.Handled = true;
            }
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Typed text is checked the same way: any input that would give textBoxTemp more than
            // two lines is swallowed before it reaches the real box.
            string text = textBox.Text.Insert(textBox.CaretIndex, e.Text);
            textBoxTemp.Text = text;

            if (textBoxTemp.LineCount > 2)
                e.Handled = true;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            EditLedViewModel viewModel = this.DataContext as EditLedViewModel;
            viewModel?.Unload();
        }
    }
}
