/*
 * Fills Word templates through the Open XML SDK: subclasses override Write and Stop, and the
 * shared helpers here edit the file on disk. Most helpers take a document path, open it for
 * editing in a using block and let disposal save the changes, so calls run one after another and
 * each sees the previous call's saved result. Content controls are found by their Tag value. They
 * are then filled with text, paragraphs or tables, or unwrapped. Tables are assembled in memory
 * with CreateTableRow, MergeRows and AppendRows before WriteTable places them. Info gathers
 * placeholder-to-value pairs, which are then handed to the replacement helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;

#nullable enable
namespace VALMELIX.Helpers.WordCreation;

public class WordDocument
{
    public string TemplateFileName { get; set; }
    /// <summary>
    /// Placeholder key to replacement value; SetSpecifications adds the "[APDL]" entry here.
    /// </summary>
    public Dictionary<string, string> Info = new Dictionary<string, string>();
    private protected const string mUnderLine = "___________";
    private protected string mSpecifications;

    public WordDocument(string templateFileName)
    {
        TemplateFileName = templateFileName;
    }

    /// <summary>
    /// No-op in the base class; subclasses supply the actual template filling.
    /// </summary>
    public virtual void Write(string newDocPath) { }



    /// <summary>
    /// Replaces every occurrence of each key inside the header parts only; body text is not
    /// touched. A key matches only when it lies wholly within one Text element, so a key that Word
    /// split across runs is left unchanged.
    /// </summary>
    private protected void RewriteHeaders(string document, Dictionary<string, string> dict)
    {
        //описание документа, файла-шаблона
        using var doc = WordprocessingDocument.Open(document, true);

        //перебор головной("шапка" документа) части
        foreach(var item in dict)
        {
            foreach (var part in doc.MainDocumentPart.HeaderParts)
            {
                //Параграфы элемента
                foreach (var text in part.RootElement.Descendants<Paragraph>())
                {
                    foreach (var p in text.Descendants<Run>())
                    {
                        foreach (var pt in p.Descendants<Text>())
                        {
                            if (pt.Text.Contains(item.Key))
                            {
                                pt.Text = pt.Text.Replace(item.Key, item.Value);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if "[APDL]" is already present, so a second call on
    /// the same instance fails after mSpecifications has been overwritten.
    /// </summary>
    public void SetSpecifications(string specifications)
    {
        mSpecifications = specifications;
        Info.Add("[APDL]", mSpecifications);
    }

    /// <summary>
    /// For each key, every body content control whose Tag equals the key is changed. A non-null
    /// value replaces the control's text. A null value deletes the control together with
    /// neighbouring single-space siblings.
    /// </summary>
    private protected void SearchAndReplace(string document, Dictionary<string, string> dict)
    {
        using (WordprocessingDocument wordDoc = WordprocessingDocument.Open(document, true))
        {
            foreach (var item in dict)
            {
                // ToList takes a snapshot so that removing controls below does not disturb the
                // query.
                var controls = wordDoc.MainDocumentPart.Document.Body.Descendants<SdtElement>().Where(
                    sdt => sdt.SdtProperties?.GetFirstChild<Tag>()?.Val == item.Key).ToList();
                
                foreach (SdtElement? control in controls)
                {
                    if (item.Value != null)
                    {
                        // The first Text receives the whole value and all later Text elements are
                        // removed, so the control shows one run of text; First throws if the
                        // control contains no Text at all.
                        control.Descendants<Text>().First().Text = item.Value;
                        control.Descendants<Text>().Skip(1).ToList().ForEach(t => t.Remove());
                    }
                    else
                    {
                        (from e in control.ElementsBefore()
                            where e.InnerText == " "
                            select e).ForEach(t => t.Remove());
                        (from e in control.ElementsAfter()
                            where e.InnerText == " "
                            select e).ForEach(t => t.Remove());
                        control.Remove();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unwraps content controls: the children of each block, cell or run control are cloned in
    /// front of it and the control itself is removed, keeping the content but dropping the control
    /// wrapper. Any other SdtElement kind leaves c null and stays in place. The same document
    /// object is returned for chaining.
    /// </summary>
    private protected WordprocessingDocument RemoveSdtBlocks(WordprocessingDocument doc)
    {
        //удаление элементов SdtBlock
        foreach (var sdtbloks in doc.MainDocumentPart.Document.Descendants<SdtElement>().ToList())
        {
            if (sdtbloks != null)
            {
                IEnumerable<OpenXmlElement>? c = null;
                if (sdtbloks is SdtBlock sdtBlock)
                {
                    c = sdtBlock?.SdtContentBlock?.Elements();
                }
                else if (sdtbloks is SdtCell sdtcell) 
                {
                    c = sdtcell?.SdtContentCell?.Elements();
                }
                else if (sdtbloks is SdtRun sdt)
                {
                    c = sdt?.SdtContentRun?.Elements();
                }

                if (c != null)
                {
                    foreach (var child in c)
                        sdtbloks.InsertBeforeSelf(child.CloneNode(true));
                    sdtbloks.Remove();
                }
            }
        }

        return doc;
    } 

    /// <summary>
    /// Sets the colour of the run's existing RunProperties and returns false in every case.
    /// </summary>
    private protected bool ReplaceFont(Run run, string color)
    {
        if (run != null)
        {
            var paraRunProperties1 = run.GetFirstChild<global::DocumentFormat.OpenXml.Wordprocessing.RunProperties>();
            paraRunProperties1.Color = new global::DocumentFormat.OpenXml.Wordprocessing.Color() { Val = color };
        }

        return false;
    }

    /// <summary>
    /// Moves the first occurrence of text in a paragraph into its own run with superscript or
    /// subscript alignment. Example: run "H2O" with text "2" gives index 1. The tail clone gets
    /// "O", the original keeps "H", and the new run "2" is inserted last directly after the
    /// original, giving H, 2, O.
    /// </summary>
    private protected void ChangeScriptFormat(OpenXmlElement paragraph, string text,
        VerticalPositionValues format)
    {
        if (paragraph is not Paragraph pg)
            return;
        // Font sizes are in half-points, so 22 means 11 pt.
        var runProperties = new RunProperties(
            new RunFonts() { ComplexScript = "Arial" },
            new FontSize { Val = "22" }, 
            new FontSizeComplexScript { Val = "22" },
            new VerticalTextAlignment { Val = format });

        // Matches on the run's whole InnerText; if its first Text does not hold the string, index
        // is -1 and the new run is added after the old one without splitting it.
        var oldRun = paragraph.ChildElements
            .Where(x => x is Run).ToList()
            .FirstOrDefault(x => x.InnerText.Contains(text));

        if (oldRun != null)
        {
            var oldText = oldRun.GetFirstChild<Text>();
            var index = oldText.Text.IndexOf(text, StringComparison.Ordinal);
            if (index >= 0)
            {
                var tailRun = (Run)oldRun.CloneNode(true);
                tailRun.GetFirstChild<Text>().Text = oldText.Text.Substring(index + text.Length);
                oldText.Text = oldText.Text.Substring(0, index);
                // The tail must be inserted before the formatted run, because both go directly
                // after oldRun and the later insertion ends up first.
                oldRun.InsertAfterSelf(tailRun);
            }
            oldRun.InsertAfterSelf(new Run(runProperties, new Text(text)));
        }
    }

    /// <summary>
    /// Returns the first body content control whose Tag equals tag, or null when there is none.
    /// </summary>
    private protected SdtElement? FindStdElement(string tag, WordprocessingDocument wordDoc)
    {
        var element = wordDoc.MainDocumentPart.Document.Body.Descendants<SdtElement>().
            FirstOrDefault(sdt => sdt.SdtProperties?.GetFirstChild<Tag>()?.Val == tag);

        if (element is null)
            return null;

        return element;
    }

    /// <summary>
    /// Merges cells vertically: the first gets Restart and each later TableCell gets Continue.
    /// Cells without TableCellProperties are skipped, and the first cell is not type-checked. For
    /// Word to show one merged cell, the cells should sit in the same column of consecutive rows.
    /// </summary>
    private protected void MergeRows(params OpenXmlElement[] cells)
    {
        var prop = cells[0].ChildElements.Where(x => x is TableCellProperties).FirstOrDefault();
        if (prop != null)
            prop.Append(new VerticalMerge() { Val = MergedCellValues.Restart });

        for (var i = 1; i < cells.Length; i++)
        {
            if (cells[i] is TableCell)
            {
                var tcp1 = cells[i].ChildElements.Where(x => x is TableCellProperties).FirstOrDefault();
                if (tcp1 != null)
                    tcp1.Append(new VerticalMerge() { Val = MergedCellValues.Continue });
            }
        }
    }

    /// <summary>
    /// Builds one row with one centred cell per string, all sharing the same borders, width and
    /// text style. A header row gets grey shading, bold text and TableHeader, which makes Word
    /// repeat it at the top of each page. Row height is in twentieths of a point and acts as a
    /// minimum.
    /// </summary>
    private protected TableRow CreateTableRow(bool isHeader, UInt32Value rowHeight,
        int cellWidth, params string[] cellsText)
    {
        string? headercolor = null;
        Bold? boldHeader = null;
        TableHeader? tableHeader = null;
        if (isHeader)
        {
            headercolor = "BFBFBF";
            boldHeader = new Bold();
            tableHeader = new TableHeader();
        }

        var tblCellBorders = new TableCellBorders();


        // Border Size is in eighths of a point, so 4 gives a half-point line on each side.
        var tblBorderTop = new TopBorder
        {
            Val = BorderValues.Single,
            Color = "000000",
            Size = (UInt32Value)4U,
            Space = (UInt32Value)0U 
        };

        var tblBorderLeft = new LeftBorder
        {
            Val = BorderValues.Single,
            Color = "000000",
            Size = (UInt32Value)4U,
            Space = (UInt32Value)0U 
        };

        var tblBorderBottom = new BottomBorder
        {
            Val = BorderValues.Single,
            Color = "000000",
            Size = (UInt32Value)4U,
            Space = (UInt32Value)0U
        };

        var tblBorderRight = new RightBorder
        {
            Val = BorderValues.Single,
            Color = "000000",
            Size = (UInt32Value)4U,
            Space = (UInt32Value)0U 
        };

        tblCellBorders.Append(tblBorderTop);
        tblCellBorders.Append(tblBorderLeft);
        tblCellBorders.Append(tblBorderBottom);
        tblCellBorders.Append(tblBorderRight);


        var row = new TableRow(
            new TableRowProperties(new TableRowHeight() { Val = rowHeight, HeightType = HeightRuleValues.AtLeast },
            tableHeader));

        var cellProp = new TableCellProperties(
            new TableCellWidth { Width = cellWidth.ToString(), Type = TableWidthUnitValues.Auto },
            tblCellBorders,
            new Shading
            {
                Val = ShadingPatternValues.Clear,
                Color = "auto",
                Fill = headercolor
            },
            new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }
        );

        var paraProp = new ParagraphProperties(
            new ParagraphStyleId { Val = "af2" },
            new Justification { Val = JustificationValues.Center }
        );

        // Size 20 half-points is 10 pt.
        var runProp = new RunProperties(new RunFonts() { ComplexScript = "Arial" },
            boldHeader, new BoldComplexScript(),
            new FontSize { Val = "20" },
            new FontSizeComplexScript { Val = "20" });

        for (var i = 0; i < cellsText.Length; i++)
        {
            // Each cell gets deep clones, since one element instance can have only one parent.
            TableCell cell = new TableCell(cellProp.CloneNode(true));
            Paragraph paragraph = new Paragraph(paraProp.CloneNode(true), new Run(runProp.CloneNode(true), new Text(cellsText[i])));
            cell.Append(paragraph);
            row.Append(cell);
        }

        return row;
    }

    /// <summary>
    /// Replaces the first paragraph of a block-level control with the table, keeping the control
    /// around it. A missing tag leaves the file unchanged.
    /// </summary>
    private protected void WriteTable(string newDocPath, string tag, Table table)
    {
        using var wordDoc = WordprocessingDocument.Open(newDocPath, true);

        var control = FindStdElement(tag, wordDoc);
        if (control != null)
        {
            var body = control.GetFirstChild<SdtContentBlock>();
            body.GetFirstChild<Paragraph>().Remove();
            body.Append(table);
        }
    }

    /// <summary>
    /// No-op in the base class for subclasses to override.
    /// </summary>
    public virtual void Stop() { }

    /// <summary>
    /// Appends rows in array order, skipping null entries, and returns the same table.
    /// </summary>
    private protected Table AppendRows(Table table, TableRow[] rowsList)
    {
        for (int i = 0; i < rowsList.Length; i++)
        {
            if (rowsList[i] != null)
                table.Append(rowsList[i]);
        }

        return table;
    }

    /// <summary>
    /// Replaces the placeholder inside the tagged control with one new element per string. A block
    /// control gets paragraphs, while a run control gets runs placed side by side with no
    /// separator. An empty list just removes the placeholder, and other control kinds are left
    /// untouched.
    /// </summary>
    private protected void WriteMultipleParagraphs(string document, ParagraphProperties paragraphProperties,
        RunProperties runProperties, string tag, List<string> strings)
    {
        using var t_wordDoc = WordprocessingDocument.Open(document, true);
        var control = FindStdElement(tag, t_wordDoc);
        if (control != null)
        {
            if (control.GetType() == typeof(SdtContentBlock) || control.GetType() == typeof(SdtBlock))
            {
                var body = control?.GetFirstChild<SdtContentBlock>();
                var paragraph = body?.GetFirstChild<Paragraph>();
                if (paragraph != null)
                    paragraph.Remove();

                Paragraph? gen_p = null;
                // Every paragraph receives its own clones of the given properties, which the
                // caller keeps ownership of.
                foreach (var str in strings)
                {
                    gen_p = new Paragraph(paragraphProperties.CloneNode(true),
                        new Run(runProperties.CloneNode(true), new Text(str)));
                    body?.Append(gen_p);
                }
            }
            else if (control.GetType() == typeof(SdtRun))
            {
                var body = control?.GetFirstChild<SdtContentRun>();
                var run = body?.GetFirstChild<Run>();
                if (run != null)
                    run.Remove();

                Run? gen_run = null;
                foreach (var s in strings)
                {
                    gen_run = new Run(runProperties.CloneNode(true), new Text(s));
                    body?.Append(gen_run);
                }
            }
        }
    }

    /// <summary>
    /// Deletes every occurrence of a string from body paragraphs even when it spans several Text
    /// elements. The paragraph's text is concatenated, each match is located, and characters are
    /// removed run by run. Example: texts "ab" and "cd" with "bc" give index 1; "ab" loses one
    /// character to become "a", then "cd" loses one to become "d".
    /// </summary>
    private protected void DeleteStringInParagraph(string document, string stringToDelete)
    {
        using (var WordDoc = WordprocessingDocument.Open(document, true))
        {
            WordDoc.MainDocumentPart.Document.Body.Descendants<Paragraph>()
                .Where(p => p.InnerText.Contains(stringToDelete))
                .ToList()
                .ForEach(p =>
                {
                    var texts = p.Descendants<Text>().ToList();
                    var full = string.Concat(texts.Select(t => t.Text));
                    var index = full.IndexOf(stringToDelete, StringComparison.Ordinal);
                    // The length check stops an endless loop on an empty search string, which
                    // IndexOf would find at every position.
                    while (stringToDelete.Length > 0 && index >= 0)
                    {
                        var remaining = stringToDelete.Length;
                        var pos = index;
                        foreach (var t in texts)
                        {
                            if (remaining == 0)
                                break;
                            // Skips whole Text elements that lie before the match, moving pos into
                            // the next element's coordinates.
                            if (pos >= t.Text.Length)
                            {
                                pos -= t.Text.Length;
                                continue;
                            }
                            var count = Math.Min(remaining, t.Text.Length - pos);
                            t.Text = t.Text.Remove(pos, count);
                            remaining -= count;
                            pos = 0;
                        }
                        // Keeps the concatenated copy in step with the edited texts, so the next
                        // search resumes from the same index.
                        full = full.Remove(index, stringToDelete.Length);
                        index = full.IndexOf(stringToDelete, index, StringComparison.Ordinal);
                    }
                });
        }
    }

    /// <summary>
    /// Finds the first body table whose caption (the table's alt-text title) equals
    /// tableDescription and removes its row at the zero-based position cellIndex. Rows of nested
    /// tables are counted too, and an index past the end throws ArgumentOutOfRangeException.
    /// </summary>
    private protected void DeleteRowInTable(string document, string tableDescription, int cellIndex)
    {
        using (var WordDoc = WordprocessingDocument.Open(document, true))
        {
            var table =
                    WordDoc.MainDocumentPart.Document.Body.Descendants<Table>()
                    .Where(t => t.Elements<TableProperties>().Any(tp =>
                            tp.TableCaption != null && tp.TableCaption.Val.Value == tableDescription)).FirstOrDefault();

            if (table != null)
            {
                var row = table.Descendants<TableRow>().ToList()[cellIndex];

                table.RemoveChild(row);
            }
        }
    }

    /// <summary>
    /// Builds a run holding a floating signature image for the employee. The PNG is located by
    /// employee name under a folder on the server from the settings. AddImageInDoc first embeds the
    /// image into docPath and saves it, so the returned run must be inserted into that same
    /// document, opened after this call, for its relationship id to resolve.
    /// </summary>
    private protected virtual Run CreateEmployeeFacsimile(string docPath, string employeeName, string hoffset, string voffset)
    {
        var imagePath=  Path.Combine("\\\\" + Singleton.Instance.Settings.ServerIp, "документы\\РАЗРАБОТКА\\SOFT\\VALMELIX\\Документы для ПСИ\\Подписи", employeeName + ".png");

        var run = new Run();


        var imageid = AddImageInDoc(docPath, imagePath);

        var paraRunProperties1 = new RunProperties(new NoProof() { });

        var drawing = new Drawing();

        // The anchor floats the picture in front of the text, and WrapNone below lets text flow
        // under it.
        var anchor = new DW.Anchor() { DistanceFromTop = (UInt32Value)5000U, DistanceFromBottom = (UInt32Value)5000U, DistanceFromLeft = (UInt32Value)5000U, DistanceFromRight = (UInt32Value)5000U, SimplePos = false, RelativeHeight = (UInt32Value)0U, BehindDoc = false, Locked = false, LayoutInCell = true, AllowOverlap = false, EditId = "2D8548EE", AnchorId = "360FBBBD" };
        // Sizes are in EMUs (360000 per cm), so the image is about 2.09 by 1.54 cm.
        Int64Value ImageWidth = 751969L, ImageHeight = 552755L;
        var anchor1 = anchor;
        anchor1.Append(
            new DW.SimplePosition() { X = 0L, Y = 0L },
            new DW.HorizontalPosition(new DW.PositionOffset(){Text = hoffset}) { RelativeFrom = DW.HorizontalRelativePositionValues.Column },
            new DW.VerticalPosition(new DW.PositionOffset(){Text = voffset}) { RelativeFrom = DW.VerticalRelativePositionValues.Paragraph },
            new DW.Extent() { Cx = ImageWidth, Cy = ImageHeight },
            new DW.EffectExtent() { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
            new DW.WrapNone(),
            new DW.DocProperties() { Id = (UInt32Value)2U, Name = employeeName },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties());

        var graphic = new DocumentFormat.OpenXml.Drawing.Graphic();
        graphic.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
        var picture = new DocumentFormat.OpenXml.Drawing.Pictures.Picture();
        picture.AddNamespaceDeclaration("pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");

        var picture1 = picture;
        picture1.Append(new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties(
                new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties() { Id = (UInt32Value)0U, Name = employeeName },
                new DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureDrawingProperties()),
            new DocumentFormat.OpenXml.Drawing.Pictures.BlipFill(
                new DocumentFormat.OpenXml.Drawing.Blip() { Embed = imageid },
                new DocumentFormat.OpenXml.Drawing.Stretch(new DocumentFormat.OpenXml.Drawing.FillRectangle())),
            new DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties(
                new DocumentFormat.OpenXml.Drawing.Transform2D(
                    new DocumentFormat.OpenXml.Drawing.Offset() { X = 0L, Y = 0L },
                    new DocumentFormat.OpenXml.Drawing.Extents() { Cx = ImageWidth, Cy = ImageHeight }),
                new DocumentFormat.OpenXml.Drawing.PresetGeometry(new DocumentFormat.OpenXml.Drawing.AdjustValueList()) { Preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle }));


        graphic.Append(
        new DocumentFormat.OpenXml.Drawing.GraphicData(picture) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" });

        anchor.Append(graphic);

        drawing.Append(anchor);

        run.Append(
            paraRunProperties1,
            drawing);
        return run;
    }

    /// <summary>
    /// Copies the PNG file into a new image part of the document and returns that part's
    /// relationship id. A missing file throws FileNotFoundException before the document is changed.
    /// Changes are saved when WordDoc is disposed on return.
    /// </summary>
    private protected string AddImageInDoc(string document, string imagePath)
    {
        using var WordDoc = WordprocessingDocument.Open(document, true);
        var imageFile = imagePath;
        if (!File.Exists(imageFile))
        {
            throw new FileNotFoundException("Изображение не найдено", imageFile);
        }
        var imagePart = WordDoc.MainDocumentPart.AddImagePart(ImagePartType.Png);

        using (FileStream fs = new FileStream(imageFile, FileMode.Open, FileAccess.Read))
        {
            imagePart.FeedData(fs);
        }

        return WordDoc.MainDocumentPart.GetIdOfPart(imagePart);
    }
}
