// Sustituto (stand-in) de Spire.Doc (e-iceblue), que ningun registro sirve: solo los miembros que llama
// MELVATIA.SIAP.Presentacion (DescargarArchivo.aspx.cs). Guarda el texto recibido, en orden; el formato se acepta y se ignora.
// SaveToFile escribe un .docx o un .pdf minimos (Escritor.cs). No hay licencia: todo documento es de evaluacion.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Spire.Doc.Collections;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Doc.Fields.Shape;
using Spire.Doc.Formatting;
using Spire.Doc.Interface;

namespace Spire.License
{
    public static class LicenseProvider
    {
        /// <summary>No valida ninguna clave.</summary>
        public static void SetLicenseKey(string key)
        {
        }
    }
}

namespace Spire.Doc
{
    public enum FileFormat { Docx, PDF, Auto }

    public enum HttpContentType { Attachment }

    public enum FieldType { FieldPage, FieldNumPages }

    public class Document
    {
        public List<Section> Sections { get; } = new List<Section>();
        public StyleCollection Styles { get; } = new StyleCollection();

        public Section AddSection()
        {
            Section seccion = new Section();
            Sections.Add(seccion);
            return seccion;
        }

        public Style AddStyle(BuiltinStyle builtinStyle)
        {
            Style estilo = new Style { Name = builtinStyle.ToString() };
            Styles.Add(estilo);
            return estilo;
        }

        /// <summary>Envia el documento como adjunto: PDF si se pide (o Auto con nombre .pdf), si no .docx.</summary>
        public void SaveToFile(string fileName, FileFormat fileFormat, HttpResponse response, HttpContentType contentType)
        {
            bool pdf = fileFormat == FileFormat.PDF || (fileFormat == FileFormat.Auto && fileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase));
            // Fonts, sizes, spacing, borders, styles and pictures are dropped in this stub, and
            // only text, bold, alignment, tables and page fields are written, unlike Spire.Doc.
            byte[] datos = pdf ? Escritor.Pdf(this) : Escritor.Docx(this);
            response.Clear();
            response.ContentType = pdf ? "application/pdf" : "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
            response.AddHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
            response.BinaryWrite(datos);
            response.End();
        }
    }

    public class Body
    {
        internal readonly List<object> Bloques = new List<object>();

        public Paragraph AddParagraph()
        {
            Paragraph parrafo = new Paragraph();
            Bloques.Add(parrafo);
            return parrafo;
        }

        public Table AddTable()
        {
            Table tabla = new Table();
            Bloques.Add(tabla);
            return tabla;
        }
    }

    public class Section : Body
    {
        public HeadersFooters HeadersFooters { get; } = new HeadersFooters();
        public PageSetup PageSetup { get; } = new PageSetup();
    }

    public class HeaderFooter : Body
    {
    }

    public class HeadersFooters
    {
        public HeaderFooter Header { get; } = new HeaderFooter();
        public HeaderFooter Footer { get; } = new HeaderFooter();
        public HeaderFooter FirstPageHeader { get; } = new HeaderFooter();
        public HeaderFooter FirstPageFooter { get; } = new HeaderFooter();
    }

    public class PageSetup
    {
        public bool DifferentFirstPageHeaderFooter { get; set; }
    }

    public class PreferredWidth
    {
        /// <summary>
        /// Both arguments are ignored in this stub, unlike Spire.Doc, where they set the table's
        /// width.
        /// </summary>
        public PreferredWidth(WidthType type, short value)
        {
        }
    }

    public class Table
    {
        public List<TableRow> Rows { get; } = new List<TableRow>();
        public PreferredWidth PreferredWidth { get; set; }

        public void ResetCells(int rowsNum, int columnsNum)
        {
            Rows.Clear();
            for (int i = 0; i < rowsNum; i++)
            {
                AddRow(columnsNum);
            }
        }

        public TableRow AddRow(int columnsNumber)
        {
            TableRow fila = new TableRow();
            for (int i = 0; i < columnsNumber; i++)
            {
                fila.Cells.Add(new TableCell());
            }
            Rows.Add(fila);
            return fila;
        }

        /// <summary>Une las celdas: la primera abarca las demas y recibe su contenido.</summary>
        public void ApplyHorizontalMerge(int rowIndex, int startCellIndex, int endCellIndex)
        {
            // In this stub the merged cells leave Cells, so merging cells 0 to 2 of a 4-cell row
            // leaves 2 cells, the first with Tramo 3. Spire.Doc instead keeps every cell and marks
            // it as merged.
            List<TableCell> celdas = Rows[rowIndex].Cells;
            for (int i = startCellIndex + 1; i <= endCellIndex; i++)
            {
                celdas[startCellIndex].Bloques.AddRange(celdas[i].Bloques);
            }
            celdas[startCellIndex].Tramo = endCellIndex - startCellIndex + 1;
            celdas.RemoveRange(startCellIndex + 1, endCellIndex - startCellIndex);
        }
    }

    public class TableRow
    {
        public List<TableCell> Cells { get; } = new List<TableCell>();
        public float Height { get; set; }
    }

    public class TableCell : Body
    {
        internal int Tramo = 1;
        public CellFormat CellFormat { get; } = new CellFormat();

        public void SetCellWidth(float width, CellWidthType widthType)
        {
        }
    }
}

namespace Spire.Doc.Interface
{
    public interface IStyle
    {
        string Name { get; }
    }
}

namespace Spire.Doc.Collections
{
    public class StyleCollection
    {
        private readonly List<IStyle> estilos = new List<IStyle>();

        public void Add(IStyle style)
        {
            estilos.Add(style);
        }

        public Style FindByName(string name)
        {
            return estilos.Find(e => e.Name == name) as Style;
        }
    }
}

namespace Spire.Doc.Documents
{
    public enum BuiltinStyle { Normal, Heading1 }

    public enum HorizontalAlignment { Left, Center, Right }

    public enum VerticalAlignment { Top, Middle }

    public enum BreakType { LineBreak }

    public enum BorderStyle { Thick }

    public enum WidthType { Percentage }

    public enum CellWidthType { Percentage }

    public enum TextWrappingStyle { Behind }

    public enum TextWrappingType { Both }

    public class Style : IStyle
    {
        public string Name { get; set; }
        public CharacterFormat CharacterFormat { get; } = new CharacterFormat();
    }

    public class ParagraphStyle : Style
    {
        public ParagraphStyle(Document document)
        {
        }

        public void ApplyBaseStyle(BuiltinStyle builtinStyle)
        {
        }
    }

    public class Paragraph
    {
        internal readonly List<TextRange> Elementos = new List<TextRange>();
        public ParagraphFormat Format { get; } = new ParagraphFormat();

        /// <summary>
        /// No style is applied to the paragraph in this stub, unlike Spire.Doc.
        /// </summary>
        public void ApplyStyle(string styleName)
        {
        }

        public TextRange AppendText(string text)
        {
            TextRange texto = new TextRange { Text = text };
            Elementos.Add(texto);
            return texto;
        }

        public void AppendBreak(BreakType breakType)
        {
            AppendText("\n");
        }

        /// <summary>Guarda el texto del HTML: sin etiquetas, con salto de linea en br, p, div, li, tr y h1-h6.</summary>
        public void AppendHTML(string html)
        {
            // The HTML's formatting, tables and images become plain text in this stub, unlike
            // Spire.Doc, which renders them as document content.
            string texto = Regex.Replace(html ?? string.Empty, @"\s+", " ");
            texto = Regex.Replace(texto, @"<br\s*/?>|</(p|div|li|tr|h\d)>", "\n", RegexOptions.IgnoreCase);
            AppendText(WebUtility.HtmlDecode(Regex.Replace(texto, "<[^>]*>", string.Empty)).Trim(' ', '\n'));
        }

        public void AppendField(string fieldName, FieldType fieldType)
        {
            Elementos.Add(new Field { Text = fieldName, Type = fieldType });
        }

        public DocPicture AppendPicture(byte[] imageBytes)
        {
            // Placeholder text replaces the image in this stub, and the returned picture is not
            // attached to the paragraph, so its size and position do nothing, unlike Spire.Doc,
            // which inserts the image.
            AppendText("[imagen]");
            return new DocPicture(null);
        }

        public void AppendOleObject(Stream oleStream, DocPicture olePicture, string fileExtension)
        {
            // The stream is ignored in this stub, and only text with the picture's Title is added,
            // unlike Spire.Doc, which embeds the object.
            AppendText("[archivo adjunto: " + olePicture.Title + "]");
        }
    }
}

namespace Spire.Doc.Fields
{
    public class TextRange
    {
        public string Text { get; set; }
        public CharacterFormat CharacterFormat { get; } = new CharacterFormat();
    }

    public class Field : TextRange
    {
        public FieldType Type { get; set; }
    }

    public class DocPicture
    {
        public DocPicture(Document doc)
        {
        }

        public string Title { get; set; }
        public ShapeHorizontalAlignment HorizontalAlignment { get; set; }
        public ShapeVerticalAlignment VerticalAlignment { get; set; }
        public TextWrappingStyle TextWrappingStyle { get; set; }
        public TextWrappingType TextWrappingType { get; set; }
        public float VerticalPosition { get; set; }
        public float HorizontalPosition { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }

        public void LoadImage(Image image)
        {
        }
    }
}

namespace Spire.Doc.Fields.Shape
{
    public enum ShapeHorizontalAlignment { Left, Center }

    public enum ShapeVerticalAlignment { Top }
}

namespace Spire.Doc.Formatting
{
    public class CharacterFormat
    {
        public string FontName { get; set; }
        public float FontSize { get; set; }
        public bool Bold { get; set; }
        public short LocaleIdASCII { get; set; }
    }

    public class ParagraphFormat
    {
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public float LineSpacing { get; set; }
        public float LeftIndent { get; set; }
        public float FirstLineIndent { get; set; }
        public float BeforeSpacing { get; set; }
        public float AfterSpacing { get; set; }
        public bool BeforeAutoSpacing { get; set; }
        public bool AfterAutoSpacing { get; set; }
        public Borders Borders { get; } = new Borders();
    }

    public class Borders
    {
        public Border Top { get; } = new Border();
        public Border Bottom { get; } = new Border();
    }

    public class Border
    {
        public BorderStyle BorderType { get; set; }
        public float Space { get; set; }
        public Color Color { get; set; }
    }

    public class CellFormat
    {
        public VerticalAlignment VerticalAlignment { get; set; }
    }
}
