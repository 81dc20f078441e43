// Stand-in for AvalonEdit (the package is not served here): a plain text editor over a TextBox,
// only the members that 004 calls.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : ContentControl
    {
        private readonly TextBox mTextBox;

        /// <summary>
        /// Текст изменён
        /// </summary>
        public event EventHandler TextChanged;

        public TextArea TextArea { get; }

        public string Text
        {
            get { return mTextBox.Text; }
            set { mTextBox.Text = value ?? string.Empty; }
        }

        public int CaretOffset
        {
            get { return mTextBox.CaretIndex; }
            set { mTextBox.CaretIndex = Math.Max(0, Math.Min(value, mTextBox.Text.Length)); }
        }

        public TextEditor()
        {
            mTextBox = new TextBox
            {
                AcceptsReturn = true,
                AcceptsTab = true,
                TextWrapping = TextWrapping.NoWrap,
                FontFamily = new FontFamily("Consolas"),
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };
            mTextBox.TextChanged += (s, e) => TextChanged?.Invoke(this, EventArgs.Empty);
            TextArea = new TextArea(mTextBox);
            Content = mTextBox;
            Focusable = true;
        }

        /// <summary>
        /// Фокус редактора передаётся полю ввода
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (ReferenceEquals(e.NewFocus, this))
            {
                mTextBox.Focus();
            }
        }
    }
}
