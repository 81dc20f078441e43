// Stand-in for AvalonEdit (the package is not served here): the document of the plain editor,
// only the members that 004 calls.
using System.Windows.Controls;

namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>
    /// Участок текста
    /// </summary>
    public interface ISegment
    {
        int Offset { get; }
        int Length { get; }
        int EndOffset { get; }
    }

    public class TextDocument
    {
        private readonly TextBox mTextBox;

        internal TextDocument(TextBox textBox)
        {
            mTextBox = textBox;
        }

        /// <summary>
        /// Замена участка текста; курсор ставится за вставленным текстом
        /// </summary>
        public void Replace(ISegment segment, string text)
        {
            text ??= string.Empty;
            mTextBox.Text = mTextBox.Text.Remove(segment.Offset, segment.Length).Insert(segment.Offset, text);
            mTextBox.CaretIndex = segment.Offset + text.Length;
        }
    }
}
