// Stand-in for MdXaml (the package is not served here): only Markdown.Transform, plainly.
// Understands headings (#), list items (-, *) and paragraphs separated by blank lines; other marks stay as text.
using System;
using System.Windows;
using System.Windows.Documents;

namespace MdXaml
{
    public class Markdown
    {
        public FlowDocument Transform(string text)
        {
            var document = new FlowDocument();
            Paragraph paragraph = null;
            List list = null;

            foreach (var rawLine in text.Replace("\r\n", "\n").Split('\n'))
            {
                var line = rawLine.Trim();
                if (line.Length == 0)
                {
                    paragraph = null;
                    list = null;
                }
                else if (line.StartsWith("#"))
                {
                    var level = line.Length - line.TrimStart('#').Length;
                    document.Blocks.Add(new Paragraph(new Run(line.TrimStart('#').Trim()))
                    {
                        FontWeight = FontWeights.Bold,
                        FontSize = Math.Max(12, 22 - 2 * level)
                    });
                    paragraph = null;
                    list = null;
                }
                else if (line.StartsWith("- ") || line.StartsWith("* "))
                {
                    if (list == null)
                    {
                        list = new List();
                        document.Blocks.Add(list);
                    }
                    list.ListItems.Add(new ListItem(new Paragraph(new Run(line.Substring(2).Trim()))));
                    paragraph = null;
                }
                else
                {
                    if (paragraph == null)
                    {
                        paragraph = new Paragraph();
                        document.Blocks.Add(paragraph);
                    }
                    else
                    {
                        paragraph.Inlines.Add(new Run(" "));
                    }
                    paragraph.Inlines.Add(new Run(line));
                    list = null;
                }
            }
            return document;
        }
    }
}
