// Stand-in for AvalonEdit (the package is not served here): the editing area of the plain editor,
// only the members that 004 calls.
using System;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Editing
{
    public class TextArea
    {
        public Caret Caret { get; }

        public TextDocument Document { get; }

        internal TextArea(TextBox textBox)
        {
            Caret = new Caret(textBox);
            Document = new TextDocument(textBox);
        }
    }

    /// <summary>
    /// Курсор: строка и столбец считаются с 1
    /// </summary>
    public class Caret
    {
        private readonly TextBox mTextBox;

        internal Caret(TextBox textBox)
        {
            mTextBox = textBox;
        }

        public int Line
        {
            get { return mTextBox.GetLineIndexFromCharacterIndex(mTextBox.CaretIndex) + 1; }
            set { MoveTo(value, Column); }
        }

        public int Column
        {
            get
            {
                int line = Line - 1;
                int start = line < 0 ? 0 : mTextBox.GetCharacterIndexFromLineIndex(line);
                return mTextBox.CaretIndex - Math.Max(0, start) + 1;
            }
            set { MoveTo(Line, value); }
        }

        private void MoveTo(int line, int column)
        {
            int lastLine = Math.Max(0, mTextBox.LineCount - 1);
            int lineIndex = Math.Max(0, Math.Min(line - 1, lastLine));
            int start = mTextBox.GetCharacterIndexFromLineIndex(lineIndex);
            if (start < 0)
            {
                // разметка ещё не построена: строку ищем по тексту
                start = 0;
                for (int i = 0; i < lineIndex; i++)
                {
                    int next = mTextBox.Text.IndexOf('\n', start);
                    if (next < 0)
                    {
                        break;
                    }
                    start = next + 1;
                }
            }
            int end = mTextBox.Text.IndexOf('\n', start);
            int length = (end < 0 ? mTextBox.Text.Length : end) - start;
            if (length > 0 && mTextBox.Text[start + length - 1] == '\r')
            {
                length--;
            }
            mTextBox.CaretIndex = start + Math.Max(0, Math.Min(column - 1, length));
        }
    }
}
