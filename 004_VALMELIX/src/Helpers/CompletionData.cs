/*
 * Provides one AvalonEdit completion-list entry whose shown content is Text and whose description
 * is the ToolTip field. Picking it replaces the completion segment with Text minus its first
 * SkipLength characters.
 */
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using System;
using System.Windows.Media;

namespace VALMELIX.Helpers
{
    public class CompletionData : ICompletionData
    {
        public CompletionData(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Count of leading characters of Text to leave out on insertion. With Text "Value" and 2,
        /// only "lue" is inserted. Substring throws if this is negative or longer than Text.
        /// </summary>
        public int SkipLength = 0;

        public ImageSource Image
        {
            get { return null; }
        }

        public string Text { get; private set; }

        public object Content
        {
            get { return Text; }
        }

        public object Description { get => ToolTip; }

        public string ToolTip = string.Empty;

        public double Priority => 0;

        public void Complete(TextArea textArea,
                             ISegment completionSegment,
                             EventArgs insertionRequestEventArgs)
        {
            textArea.Document.Replace(completionSegment, Text.Substring(SkipLength));
        }
    }
}
