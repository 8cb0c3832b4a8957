// Sustituto (stand-in) de Spire.Doc: escritura del documento guardado como .docx minimo (zip con
// [Content_Types].xml, _rels/.rels, word/document.xml, encabezados y pies) o como PDF 1.4 de texto
// (Helvetica, WinAnsi). Cada documento empieza con el aviso de copia de evaluacion.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using Spire.Doc.Documents;
using Spire.Doc.Fields;

namespace Spire.Doc
{
    internal static class Escritor
    {
        private const string Aviso = "Evaluation Warning: documento generado por la version de evaluacion de Spire.Doc.";
        private const string Ns = "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
        private const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";

        internal static byte[] Docx(Document documento)
        {
            // Headers, footers and page setup come only from the first section, and all sections
            // share one body, unlike Spire.Doc, which keeps each section's own.
            Section primera = documento.Sections[0];
            HeadersFooters hf = primera.HeadersFooters;
            List<Tuple<string, string, HeaderFooter>> lista = new List<Tuple<string, string, HeaderFooter>>
            {
                Tuple.Create("header", "default", hf.Header), Tuple.Create("footer", "default", hf.Footer)
            };
            if (primera.PageSetup.DifferentFirstPageHeaderFooter)
            {
                lista.Add(Tuple.Create("header", "first", hf.FirstPageHeader));
                lista.Add(Tuple.Create("footer", "first", hf.FirstPageFooter));
            }
            List<KeyValuePair<string, string>> partes = new List<KeyValuePair<string, string>>();
            StringBuilder tipos = new StringBuilder(), relaciones = new StringBuilder(), referencias = new StringBuilder();
            for (int i = 0; i < lista.Count; i++)
            {
                string nombre = lista[i].Item1 + i + ".xml";
                partes.Add(Parte("word/" + nombre, (lista[i].Item1 == "header" ? "w:hdr " : "w:ftr ") + Ns, Bloques(lista[i].Item3.Bloques)));
                tipos.Append("<Override PartName=\"/word/" + nombre + "\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml." + lista[i].Item1 + "+xml\"/>");
                relaciones.Append("<Relationship Id=\"rId" + i + "\" Type=\"" + Rel + lista[i].Item1 + "\" Target=\"" + nombre + "\"/>");
                referencias.Append("<w:" + lista[i].Item1 + "Reference w:type=\"" + lista[i].Item2 + "\" r:id=\"rId" + i + "\"/>");
            }
            Paragraph aviso = new Paragraph();
            aviso.AppendText(Aviso);
            StringBuilder cuerpo = new StringBuilder("<w:body>").Append(Parrafo(aviso));
            foreach (Section seccion in documento.Sections)
            {
                cuerpo.Append(Bloques(seccion.Bloques));
            }
            cuerpo.Append("<w:sectPr>").Append(referencias).Append(lista.Count > 2 ? "<w:titlePg/>" : string.Empty).Append("</w:sectPr></w:body>");
            partes.Add(Parte("word/document.xml", "w:document " + Ns, cuerpo.ToString()));
            partes.Add(Parte("word/_rels/document.xml.rels", "Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"", relaciones.ToString()));
            partes.Add(Parte("_rels/.rels", "Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"",
                "<Relationship Id=\"rId1\" Type=\"" + Rel + "officeDocument\" Target=\"word/document.xml\"/>"));
            partes.Insert(0, Parte("[Content_Types].xml", "Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"",
                "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/>" + tipos));
            using (MemoryStream memoria = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(memoria, ZipArchiveMode.Create))
                {
                    foreach (KeyValuePair<string, string> parte in partes)
                    {
                        using (StreamWriter escritor = new StreamWriter(zip.CreateEntry(parte.Key).Open(), new UTF8Encoding(false)))
                        {
                            escritor.Write(parte.Value);
                        }
                    }
                }
                return memoria.ToArray();
            }
        }

        private static KeyValuePair<string, string> Parte(string nombre, string raiz, string contenido)
        {
            return new KeyValuePair<string, string>(nombre, "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n<" + raiz + ">" + contenido + "</" + raiz.Split(' ')[0] + ">");
        }

        private static string Bloques(List<object> bloques)
        {
            StringBuilder xml = new StringBuilder();
            foreach (object bloque in bloques)
            {
                if (bloque is Paragraph parrafo)
                {
                    xml.Append(Parrafo(parrafo));
                    continue;
                }
                Table tabla = (Table)bloque;
                int columnas = Math.Max(1, tabla.Rows.Select(f => f.Cells.Sum(c => c.Tramo)).DefaultIfEmpty().Max());
                xml.Append("<w:tbl><w:tblPr><w:tblW w:w=\"5000\" w:type=\"pct\"/></w:tblPr><w:tblGrid>");
                xml.Append(string.Concat(Enumerable.Repeat("<w:gridCol w:w=\"" + 9000 / columnas + "\"/>", columnas))).Append("</w:tblGrid>");
                foreach (TableRow fila in tabla.Rows)
                {
                    xml.Append("<w:tr>");
                    foreach (TableCell celda in fila.Cells)
                    {
                        xml.Append("<w:tc><w:tcPr><w:gridSpan w:val=\"" + celda.Tramo + "\"/></w:tcPr>").Append(Bloques(celda.Bloques)).Append("</w:tc>");
                    }
                    xml.Append("</w:tr>");
                }
                xml.Append("</w:tbl>");
            }
            if (!(bloques.LastOrDefault() is Paragraph))
            {
                xml.Append("<w:p/>");
            }
            return xml.ToString();
        }

        private static string Parrafo(Paragraph parrafo)
        {
            StringBuilder xml = new StringBuilder("<w:p><w:pPr><w:jc w:val=\"" + parrafo.Format.HorizontalAlignment.ToString().ToLower() + "\"/></w:pPr>");
            foreach (TextRange texto in parrafo.Elementos)
            {
                if (texto is Field campo)
                {
                    xml.Append("<w:fldSimple w:instr=\" " + (campo.Type == FieldType.FieldPage ? "PAGE" : "NUMPAGES") + " \"><w:r><w:t>1</w:t></w:r></w:fldSimple>");
                    continue;
                }
                xml.Append("<w:r>").Append(texto.CharacterFormat.Bold ? "<w:rPr><w:b/></w:rPr>" : string.Empty);
                xml.Append(string.Join("<w:br/>", (texto.Text ?? string.Empty).Split('\n').Select(t => "<w:t xml:space=\"preserve\">" + SecurityElement.Escape(t) + "</w:t>")));
                xml.Append("</w:r>");
            }
            return xml.Append("</w:p>").ToString();
        }

        internal static byte[] Pdf(Document documento)
        {
            Section primera = documento.Sections[0];
            HeadersFooters hf = primera.HeadersFooters;
            List<string> cuerpo = new List<string> { Aviso, string.Empty };
            foreach (Section seccion in documento.Sections)
            {
                Lineas(seccion.Bloques, cuerpo, 0, 0);
            }
            int encabezado = Math.Max(Lineas(hf.Header, 1, 1).Count, Lineas(hf.FirstPageHeader, 1, 1).Count);
            int pie = Math.Max(Lineas(hf.Footer, 1, 1).Count, Lineas(hf.FirstPageFooter, 1, 1).Count);
            // Pages are cut by line count in this stub rather than laid out as Spire.Doc does.
            // With a 2-line header and a 1-line footer, each page holds 56 - 2 - 1 = 53 lines, so
            // 120 body lines, warning included, give (120 + 52) / 53 = 3 pages.
            int libres = Math.Max(10, 56 - encabezado - pie);
            int paginas = Math.Max(1, (cuerpo.Count + libres - 1) / libres);
            List<string> objetos = new List<string> { "<</Type/Catalog/Pages 2 0 R>>", null, "<</Type/Font/Subtype/Type1/BaseFont/Helvetica/Encoding/WinAnsiEncoding>>" };
            StringBuilder hijos = new StringBuilder();
            for (int pagina = 1; pagina <= paginas; pagina++)
            {
                bool distinta = pagina == 1 && primera.PageSetup.DifferentFirstPageHeaderFooter;
                List<string> arriba = Lineas(distinta ? hf.FirstPageHeader : hf.Header, pagina, paginas);
                List<string> abajo = Lineas(distinta ? hf.FirstPageFooter : hf.Footer, pagina, paginas);
                arriba.Add(string.Empty);
                arriba.AddRange(cuerpo.Skip((pagina - 1) * libres).Take(libres));
                string contenido = Texto(arriba, 770) + " " + Texto(abajo, 30 + 12 * abajo.Count);
                objetos.Add("<</Type/Page/Parent 2 0 R/MediaBox[0 0 612 792]/Resources<</Font<</F1 3 0 R>>>>/Contents " + (objetos.Count + 2) + " 0 R>>");
                hijos.Append(objetos.Count + " 0 R ");
                objetos.Add("<</Length " + contenido.Length + ">>\nstream\n" + contenido + "\nendstream");
            }
            objetos[1] = "<</Type/Pages/Kids[" + hijos + "]/Count " + paginas + ">>";
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> posiciones = new List<int>();
            for (int i = 0; i < objetos.Count; i++)
            {
                posiciones.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
            posiciones.ForEach(p => pdf.Append(p.ToString("D10") + " 00000 n \n"));
            pdf.Append("trailer\n<</Size " + (objetos.Count + 1) + "/Root 1 0 R>>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToString().Select(c => (byte)c).ToArray();
        }

        private static string Texto(List<string> lineas, int y)
        {
            // In this stub every PDF line is 10-point Helvetica with 12-point spacing, starting at
            // x 50, so bold, alignment and fonts are lost, unlike Spire.Doc.
            StringBuilder texto = new StringBuilder("BT /F1 10 Tf 12 TL 50 " + y + " Td");
            foreach (string linea in lineas)
            {
                texto.Append(" (");
                foreach (char c in linea)
                {
                    // Characters above 255, and those from 127 to 159, print as ? because only
                    // Helvetica with WinAnsi is used, unlike Spire.Doc, which draws them in the
                    // document's fonts.
                    texto.Append(c == '\\' || c == '(' || c == ')' ? "\\" + c : c > 255 || (c >= 127 && c < 160) ? "?" : c < 32 ? " " : c.ToString());
                }
                texto.Append(") Tj T*");
            }
            return texto.Append(" ET").ToString();
        }

        private static List<string> Lineas(Body contenedor, int pagina, int paginas)
        {
            List<string> lineas = new List<string>();
            Lineas(contenedor.Bloques, lineas, pagina, paginas);
            return lineas;
        }

        private static void Lineas(List<object> bloques, List<string> lineas, int pagina, int paginas)
        {
            foreach (object bloque in bloques)
            {
                if (bloque is Paragraph parrafo)
                {
                    Partir(string.Concat(parrafo.Elementos.Select(t => t is Field c ? (c.Type == FieldType.FieldPage ? pagina : paginas).ToString() : t.Text)), lineas);
                    continue;
                }
                foreach (TableRow fila in ((Table)bloque).Rows)
                {
                    Partir(string.Join("   ", fila.Cells.Select(c => string.Join(" ", Lineas(c, pagina, paginas).Where(l => l.Length > 0))).Where(t => t.Length > 0)), lineas);
                }
            }
        }

        private static void Partir(string texto, List<string> lineas)
        {
            foreach (string linea in texto.Split('\n'))
            {
                string resto = linea.TrimEnd();
                // Lines are wrapped at 90 characters, at the last space at or before index 90 when
                // that space is past the start, not by text width as Spire.Doc does.
                while (resto.Length > 90)
                {
                    int corte = resto.LastIndexOf(' ', 90);
                    corte = corte > 0 ? corte : 90;
                    lineas.Add(resto.Substring(0, corte));
                    resto = resto.Substring(corte).TrimStart();
                }
                lineas.Add(resto);
            }
        }
    }
}
