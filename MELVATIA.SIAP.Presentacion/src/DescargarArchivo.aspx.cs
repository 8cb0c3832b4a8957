/*
 * Builds Word or PDF documents with Spire.Doc and streams them to the browser as attachments,
 * choosing the kind of document from the query string in Page_Load. One path fetches a complaint's
 * compressed data from a WCF service and reads its report XML. From that it lays out a centered
 * number, a summary table, detail paragraphs, and either embedded files or a bulleted list of file
 * names. The other path fetches a configured instructions text and writes it under a heading. Both
 * paths create the first section before calling AgregarEncabezado and AgregarPiePagina, which read
 * Sections[0] and pick a header or footer layout from configured format codes, texts and images.
 */
namespace MELVATIA.SIAP.Presentacion
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using HtmlAgilityPack;
    using Spire.Doc;
    using Spire.Doc.Documents;
    using Spire.Doc.Fields;
    using Spire.Doc.Fields.Shape;
    using Spire.Doc.Interface;
    using Resources;
    using MELVATIA.SIAP.Entidades;
    using Entidades.Interfaces;
    using Utilitarios;
    using static MELVATIA.Seguridad.Entidades.MelvatiaTransaccion;

    using MELVATIA.Seguridad.ManejadorDependencias;
    using MELVATIA.Seguridad.ManejadorBitacora;
    using MELVATIA.Seguridad.Entidades.Interfaces;
    using MELVATIA.SIAP.Presentacion.SIAWcfDenuncias;
    /// <summary>
    /// Permite descargar un archivo en el cliente.
    /// </summary>
    public partial class DescargarArchivo : Utilitarios.Pagina
    {
        /// <summary>
        /// Inicializa las propiedades y ejecuta el proceso de descarga del archivo al inicio de la página.
        /// </summary>
        /// <param name="sender">Referencia que apunta a la página.</param>
        /// <param name="e">Información sobre el evento recibido.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registers the Spire license on every request before either branch creates a
            // Document, so it is in place when documents are built and saved.
            Spire.License.LicenseProvider.SetLicenseKey("SPIRE_LICENSE_KEY_PLACEHOLDER");

            // The report branch is checked first and returns when it matches, so a request
            // carrying both RptDenunciaRegistro and InsDenunciaRegistro only yields the complaint
            // report; a request with neither key writes nothing.
            if (Request.QueryString["RptDenunciaRegistro"] != null)
            {
                string CodigoDenuncia = Request.QueryString["RptDenunciaRegistro"].ToString();
                // word, pdf and indDocs must all be present: a missing key makes ToString throw on
                // null, and any text other than true or false (in any case) makes
                // Convert.ToBoolean throw FormatException. For example
                // RptDenunciaRegistro=15&word=false&pdf=true&indDocs=false yields a PDF for
                // complaint 15.
                bool IndicadorWord = System.Convert.ToBoolean(Request.QueryString["word"].ToString());
                bool IndicadorPdf = System.Convert.ToBoolean(Request.QueryString["pdf"].ToString());
                bool IndicadorDocumentos = System.Convert.ToBoolean(Request.QueryString["indDocs"].ToString());
                // The code must parse as an Int32 or FormatException ends the request. The
                // arguments go as code, pdf, word, documents, matching this method's parameters,
                // which differ in order from the instructions method below.
                GenerarPlantillaDenunciaRegistroDefecto(System.Convert.ToInt32(CodigoDenuncia), IndicadorPdf, IndicadorWord, IndicadorDocumentos);
                return;
            }

            if (Request.QueryString["InsDenunciaRegistro"] != null)
            {
                // Only word and pdf are read for the instructions; both must be present and parse
                // as booleans, as in the report branch.
                bool IndicadorWord = System.Convert.ToBoolean(Request.QueryString["word"].ToString());
                bool IndicadorPdf = System.Convert.ToBoolean(Request.QueryString["pdf"].ToString());
                IConfiguracionTexto configuracionTexto = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                // The entity is initialized through the log handler before being sent to the
                // service, the same preparation applied to the other entities on this page.
                MelvatiaManejadorBitacora.Inicializar(configuracionTexto);

                // Asks for the active configured text identified by the registration-instructions
                // code.
                configuracionTexto.CodigoTexto = System.Convert.ToInt32(ConfiguracionTextos.InstruccionesRegistroDenuncia);
                configuracionTexto.IndicadorActivo = true;
                using (SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient proxy = new SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient())
                {
                    // Only the first row returned is used; if the service returns none,
                    // configuracionTexto becomes null and reading Texto on the next call throws.
                    configuracionTexto = proxy.ConsultarConfiguracionTexto(configuracionTexto)
                                                  .FirstOrDefault();
                }
                // Passes word before pdf, which matches
                // GenerarInstruccionesDenunciaRegistroDefecto's parameter order.
                GenerarInstruccionesDenunciaRegistroDefecto(configuracionTexto.Texto, IndicadorWord, IndicadorPdf);
            }
        }

        /// <summary>
       /// Genera un informe de detalle de una denuncia
       /// </summary>
       /// <param name="CodigoDenuncia">Código de una denuncia.</param>
       /// <param name="IndicadorPdf">Indica si el formato es Pdf.</param>
       /// <param name="IndicadorWord">Indica si el formato es Word.</param>
       /// <param name="IndicadorDocumentos">Indica si se deben descargar los documentos o no</param>
        private void GenerarPlantillaDenunciaRegistroDefecto(int? CodigoDenuncia, Boolean IndicadorPdf, Boolean IndicadorWord, Boolean IndicadorDocumentos)
        {
            // The section is created first because AgregarEncabezado and AgregarPiePagina, called
            // after the styles are registered, read Document.Sections[0]; every body paragraph and
            // table below is appended to this one section.
            Document document = new Document();
            Section section = document.AddSection();
            IDenuncia denuncia = ContenedorTipos.ObtenerInstancia<IDenuncia>();
            MelvatiaManejadorBitacora.Inicializar(denuncia);
            // The request entity carries only the complaint code and the resource code; the
            // service returns the full data.
            denuncia.CodigoDenuncia = CodigoDenuncia;

            // Looks up the security resource for generating the complaint report; when none is
            // found, the null-conditional below leaves Recurso null instead of throwing.
            IRecurso recurso = MelvatiaSeguridadRecursos.ObtenerPorConsecutivo(CodigosRecursos.SIAImbGenerarInformeDenuncia);

            denuncia.Recurso = recurso?.CodigoRecurso;

            byte[] denunciaGZip;
            using (SIAWcfDenunciasClient proxy = new SIAWcfDenunciasClient())
            {
                // The service replies with a compressed byte array rather than an entity; the
                // proxy is disposed as soon as the bytes are in hand.
                denunciaGZip = proxy.ObtenerDatosInformeDefecto(denuncia);
            }

            // Decompresses the bytes back into an object and casts it to IDenuncia; a payload of
            // another type makes the cast throw InvalidCastException.
            IDenuncia datosDenuncia = (IDenuncia)new ComprimirDescomprimir().Descomprimir(denunciaGZip);

            // Records a query transaction for the request entity, keyed by the page's file path
            // plus any extra path info, after the data has been read.
            MelvatiaSeguridadRecursos.RegistrarTransaccion(denuncia, ACCIONES.Consultar, Context.Request.FilePath + Context.Request.PathInfo);

            // The three sequences start empty so the queries below yield nothing, instead of
            // failing, when the complaint has no report XML.
            IEnumerable<XElement> itemInfoGeneral = Enumerable.Empty<XElement>();
            IEnumerable<XElement> itemInfoDenunciante = Enumerable.Empty<XElement>();
            IEnumerable<XElement> itemsDocumentosDenuncia = Enumerable.Empty<XElement>();
            // Without XML the sequences stay empty; a non-empty value that is not well-formed XML
            // makes XElement.Parse throw XmlException.
            if (!string.IsNullOrEmpty(datosDenuncia.DatosReporteXML))
            {
                // Descendants searches the whole tree, so items are found at any depth under the
                // root, not only as direct children.
                XElement reporteDatosDenuncia = XElement.Parse(datosDenuncia.DatosReporteXML);
                itemInfoGeneral = reporteDatosDenuncia.Descendants("ItemInfoGeneral");
                itemInfoDenunciante = reporteDatosDenuncia.Descendants("ItemDenunciante");
                itemsDocumentosDenuncia = reporteDatosDenuncia.Descendants("ItemDocsDenuncia");
            }

            // Projects each general-info item and keeps only the first. Every listed child element
            // must exist, since Element returns null for a missing one and reading Value then
            // throws. With no items the result is null and the first use below throws
            // NullReferenceException, so the report needs at least one ItemInfoGeneral.
            var itemInfoGeneralLinq = (from ele in itemInfoGeneral
                                       select new
                                       {
                                           CodDenuncia = ele.Element("CodDenuncia").Value,
                                           NumDenuncia = ele.Element("NumDenuncia").Value,
                                           Referencia = ele.Element("Referencia").Value,
                                           EstadoCod = ele.Element("EstadoCod").Value,
                                           EstadoDsc = ele.Element("EstadoDsc").Value,
                                           FecRegistro = ele.Element("FecRegistro").Value,
                                           FecFinaliza = ele.Element("FecFinaliza").Value,
                                           IndAnonima = ele.Element("IndAnonima").Value,
                                           Detalle = Server.HtmlDecode(ele.Element("Detalle").Value),
                                           LugIncidente = ele.Element("LugIncidente").Value,
                                           CorreoResolucion = ele.Element("CorreoResolucion").Value,
                                       }).FirstOrDefault();
            // Adds the built-in Normal style and sets its ASCII locale id from the base page's
            // ObtenerLenguageReporte, so text without its own style takes that language.
            document.AddStyle(BuiltinStyle.Normal);
            Style style = document.Styles.FindByName("Normal");
            style.CharacterFormat.LocaleIdASCII = ObtenerLenguageReporte();

            //Indica el tipo de ancho para el contenido
            PreferredWidth pwCompleto = new PreferredWidth(WidthType.Percentage, (short)100);
            //Indica el tipo de ancho para el título
            PreferredWidth pwTitulo = new PreferredWidth(WidthType.Percentage, (short)80);

            // lf ends title paragraphs; beginTag and endTag wrap labels so AppendHTML renders them
            // bold without needing a separate bold style.
            string lf = "\n";
            string beginTag = "<strong>";
            string endTag = "</strong>";

            //Define los estilos
            ParagraphStyle paragraphStyle1 = new ParagraphStyle(document);
            // Each style must be added to document.Styles before a paragraph applies it, since
            // ApplyStyle looks the style up by the Name set here.
            paragraphStyle1.Name = "Tahoma10";
            paragraphStyle1.CharacterFormat.FontName = "Arial";
            paragraphStyle1.CharacterFormat.FontSize = 10f;
            document.Styles.Add(paragraphStyle1);
            ParagraphStyle paragraphStyle2 = new ParagraphStyle(document);
            // Applied to the attached-documents title further down.
            paragraphStyle2.Name = "Tahoma10Bold";
            paragraphStyle2.CharacterFormat.FontName = "Arial";
            paragraphStyle2.CharacterFormat.FontSize = 10f;
            paragraphStyle2.CharacterFormat.Bold = true;
            document.Styles.Add(paragraphStyle2);
            ParagraphStyle paragraphStyle3 = new ParagraphStyle(document);
            paragraphStyle3.Name = "Tahoma8Bold";
            paragraphStyle3.CharacterFormat.FontName = "Arial";
            paragraphStyle3.CharacterFormat.FontSize = 8f;
            paragraphStyle3.CharacterFormat.Bold = true;
            document.Styles.Add(paragraphStyle3);

            //Aplica el encabezado al documento
            AgregarEncabezado(document, true);

            //Aplica el piePágina al documento
            AgregarPiePagina(document);

            //Agrega numero de denuncia
            Paragraph paragraph1 = section.AddParagraph();
            // The number line is centered and formatted directly on its text range rather than
            // through a named style, then closed with a line break that separates it from the
            // table.
            paragraph1.Format.HorizontalAlignment = HorizontalAlignment.Center;
            paragraph1.Format.LineSpacing = 20;
            TextRange text = paragraph1.AppendText(Resources.RecursoSpirePlantillaReportes.EtqNumeroDenunciaDosPts + " " + itemInfoGeneralLinq.NumDenuncia);
            text.CharacterFormat.FontName = "Arial";
            text.CharacterFormat.FontSize = 10f;
            text.CharacterFormat.Bold = true;
            paragraph1.AppendBreak(BreakType.LineBreak);

            Table table = section.AddTable();
            table.PreferredWidth = pwCompleto;
            // A 3 by 4 grid where columns 0 and 2 hold bold labels and columns 1 and 3 hold
            // values. Row 0 has only the subject, padded with empty strings so every cell still
            // gets a paragraph; row 2 starts with nulls and is filled just below.
            string[,] dataRuler = new[,]
                        {
                            { beginTag + Resources.RecursoSpirePlantillaReportes.EtqAsuntoDosPuntos + endTag, itemInfoGeneralLinq.Referencia, string.Empty, string.Empty },
                            { beginTag + Resources.RecursoSpirePlantillaReportes.EtqFechaRegistroDosPts + endTag, ObtenerFormatoFecha(itemInfoGeneralLinq.FecRegistro) , beginTag + Resources.RecursoSpirePlantillaReportes.EtqFechaTramiteDosPts + endTag, ObtenerFormatoFecha(itemInfoGeneralLinq.FecFinaliza) },
                            { beginTag + Resources.RecursoSpirePlantillaReportes.EtqDenuciaAnonimaDosPts + endTag, null, null, null }
                        };
            // IndAnonima equal to "1" prints Si; any other value, including an empty one, prints
            // No.
            dataRuler[2, 1] = itemInfoGeneralLinq.IndAnonima == "1" ? "Si" : "No";
            dataRuler[2, 2] = beginTag + Resources.RecursoSpirePlantillaReportes.EtqEstadoDosPts + endTag;
            dataRuler[2, 3] = itemInfoGeneralLinq.EstadoDsc;

            // ResetCells sizes the table to the grid, here 3 rows by 4 cells.
            table.ResetCells(dataRuler.GetLength(0), dataRuler.GetLength(1));
            for (int i = 0; i < dataRuler.GetLength(0); i++)
            {
                TableRow tableRow = table.Rows[i];
                // Each row is 20 points high; every cell is top-aligned and its paragraph uses
                // 20-point line spacing, left aligned.
                tableRow.Height = 20;
                for (int j = 0; j < dataRuler.GetLength(1); j++)
                {
                    Paragraph paragraph2 = tableRow.Cells[j].AddParagraph();
                    // Labels and values share the Tahoma10 style; the bold look of labels comes
                    // only from the strong tags in their text.
                    if ((j == 0 || j == 2))
                    {
                        paragraph2.ApplyStyle(paragraphStyle1.Name);
                    }
                    else
                    {
                        paragraph2.ApplyStyle(paragraphStyle1.Name);
                    }
                    // Every cell goes through AppendHTML, so values such as the subject are read
                    // as HTML and an empty string adds an empty paragraph. ToString needs every
                    // grid cell to be set, which is why row 2 is filled before this loop.
                    paragraph2.AppendHTML(dataRuler.GetValue(i, j).ToString());
                    tableRow.Cells[j].CellFormat.VerticalAlignment = VerticalAlignment.Top;
                    paragraph2.Format.LineSpacing = 20f;
                    paragraph2.Format.HorizontalAlignment = HorizontalAlignment.Left;
                }
            }

            // Merges cells 1 through 3 of row 0 so the subject value spans the three right-hand
            // columns.
            table.ApplyHorizontalMerge(0, 1, 3);

            //*****************Detalle de la denuncia*************************/
            if (itemInfoGeneralLinq != null)
            {
                // Each field is a title paragraph followed by a content paragraph. The detail uses
                // LeftIndent, so its whole block is indented 20 points, while the place and email
                // paragraphs below indent only their first line.
                Paragraph paragraphDteTitulo = section.AddParagraph();
                paragraphDteTitulo.ApplyStyle(paragraphStyle1.Name);
                paragraphDteTitulo.AppendHTML(beginTag + Resources.RecursoSpirePlantillaReportes.EtqDetalleDenunciaDosPts + endTag);
                Paragraph DteContenido = section.AddParagraph();
                DteContenido.ApplyStyle(paragraphStyle1.Name);
                DteContenido.Format.LeftIndent = 20f;
                DteContenido.Format.LineSpacing = 20f;
                DteContenido.Format.AfterSpacing = 15f;
                DteContenido.AppendHTML(itemInfoGeneralLinq.Detalle);
                DteContenido.AppendBreak(BreakType.LineBreak);

                Paragraph paragraphLugIncTitulo = section.AddParagraph();
                paragraphLugIncTitulo.ApplyStyle(paragraphStyle1.Name);
                paragraphLugIncTitulo.AppendHTML(beginTag + Resources.RecursoSpirePlantillaReportes.EtqLugarIncidenteDosPts + endTag);
                // Appends a newline after the title so the content paragraph sits one line lower.
                paragraphLugIncTitulo.AppendText(lf);
                Paragraph parrafoLugIncContenido = section.AddParagraph();
                parrafoLugIncContenido.ApplyStyle(paragraphStyle1.Name);
                parrafoLugIncContenido.Format.FirstLineIndent = 20f;
                parrafoLugIncContenido.Format.LineSpacing = 20f;
                parrafoLugIncContenido.Format.AfterSpacing = 15f;
                // An empty or missing incident place prints No indica instead of leaving a blank
                // line.
                parrafoLugIncContenido.AppendHTML(String.IsNullOrEmpty(itemInfoGeneralLinq.LugIncidente) ? "No indica" : itemInfoGeneralLinq.LugIncidente);
                parrafoLugIncContenido.AppendBreak(BreakType.LineBreak);

                Paragraph paragraphCorResoTitulo = section.AddParagraph();
                paragraphCorResoTitulo.ApplyStyle(paragraphStyle1.Name);
                paragraphCorResoTitulo.AppendHTML(beginTag + Resources.RecursoSpirePlantillaReportes.EtqCorreoResolucionDenunciaDosPts + endTag);
                paragraphCorResoTitulo.AppendText(lf);
                Paragraph parrafoCorResoContenido = section.AddParagraph();
                parrafoCorResoContenido.ApplyStyle(paragraphStyle1.Name);
                parrafoCorResoContenido.Format.FirstLineIndent = 20f;
                parrafoCorResoContenido.Format.LineSpacing = 20f;
                parrafoCorResoContenido.Format.AfterSpacing = 15f;
                // The resolution email has no fallback; an empty value leaves an empty indented
                // paragraph.
                parrafoCorResoContenido.AppendHTML(itemInfoGeneralLinq.CorreoResolucion);
                parrafoCorResoContenido.AppendBreak(BreakType.LineBreak);
            }

            /************** Documentos Asociados *********************/
            //*******************************************************************
            var itemsDocsLinq = (from ele in itemsDocumentosDenuncia
                                 select new
                                 {
                                     NombreArchivo = ele.Element("DscArchivo").Value,
                                     CodigoDocumento = ele.Element("CodDocumento").Value
                                 }).ToList();
            //Consulta documentos asociados
            if (itemsDocsLinq.Count() > 0)
            {
                // The title appears only when the XML lists at least one document.
                Paragraph paragraphtTitulo = section.AddParagraph();
                paragraphtTitulo.Format.FirstLineIndent = 20f;
                paragraphtTitulo.Format.LineSpacing = 20f;
                paragraphtTitulo.Format.AfterSpacing = 15f;
                paragraphtTitulo.ApplyStyle(paragraphStyle2.Name);
                paragraphtTitulo.AppendHTML(beginTag + Resources.RecursoSpirePlantillaReportes.EtqDocumentosAsociadosDosPts + endTag);
                paragraphtTitulo.Format.HorizontalAlignment = HorizontalAlignment.Left;

                // Files are embedded only for a Word download that asked for documents. A PDF, or
                // indDocs=false, gets a bulleted list of names instead. For example, word=false,
                // pdf=true, indDocs=true takes the else branch.
                if (IndicadorDocumentos && IndicadorWord)
                {
                    IDocumentoDenuncia documentoDenuncia = ContenedorTipos.ObtenerInstancia<IDocumentoDenuncia>();
                    MelvatiaManejadorBitacora.Inicializar(documentoDenuncia);
                    // The documents are requested with the code read from the report XML, not with
                    // the code from the query string.
                    documentoDenuncia.CodigoDenuncia = Convert.ToInt32(itemInfoGeneralLinq.CodDenuncia);

                    List<IDocumentoDenuncia> documentosDenuncia = new List<IDocumentoDenuncia>();
                    using (SIAWcfDocumentosDenuncia.SIAWcfDocumentosDenunciaClient proxy = new SIAWcfDocumentosDenuncia.SIAWcfDocumentosDenunciaClient())
                    {
                        // Like the complaint data, the documents arrive compressed and are
                        // decompressed into a list that carries each file's bytes.
                        Byte[] documentosDenunciaGZip = proxy.ObtenerDocumentosInformeDefecto(documentoDenuncia);
                        documentosDenuncia = (List<IDocumentoDenuncia>)new ComprimirDescomprimir().Descomprimir(documentosDenunciaGZip);
                    }

                    Table tableDocumentos = section.AddTable();
                    // The table gets one row per document listed in the XML and three cells per
                    // row. Cell 0 stays empty, cell 1 holds the name and cell 2 the embedded file,
                    // in a table 80 percent of the page width.
                    tableDocumentos.ResetCells(itemsDocsLinq.Count, 3);
                    tableDocumentos.PreferredWidth = pwTitulo;
                    for (int i = 0; i < documentosDenuncia.Count; i++)
                    {
                        IDocumentoDenuncia itemDocDenuncia = documentosDenuncia[i];
                        // Rows are taken by index from the table sized above, so document i is
                        // written into row i.
                        TableRow row = tableDocumentos.Rows[i];
                        row.Height = 20;
                        row.Cells[1].SetCellWidth(25, CellWidthType.Percentage);
                        Paragraph parrafoContenido = row.Cells[1].AddParagraph();
                        row.Cells[1].CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        row.Cells[1].SetCellWidth(65, CellWidthType.Percentage);

                        parrafoContenido.ApplyStyle(paragraphStyle1.Name);
                        // The name is followed by two spaces, and the paragraph is padded by 10
                        // points above and below.
                        parrafoContenido.AppendHTML(itemDocDenuncia.NombreArchivo + "  ");
                        parrafoContenido.Format.AfterSpacing = 10f;
                        parrafoContenido.Format.BeforeSpacing = 10f;

                        // Wraps the file bytes in a stream so they can be embedded as an OLE
                        // object.
                        MemoryStream fileData = new System.IO.MemoryStream(itemDocDenuncia.Archivo);

                        // The picture serves only as the icon shown for the embedded file. It is
                        // loaded from Images/iconografia/Adjuntar.png under the application's base
                        // directory, and Image.FromFile throws if that file is missing.
                        DocPicture pic = new DocPicture(document);
                        pic.Title = itemDocDenuncia.NombreArchivo;
                        pic.LoadImage(System.Drawing.Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "iconografia", "Adjuntar.png")));
                        Paragraph parrafoContenido1 = row.Cells[2].AddParagraph();
                        parrafoContenido1.ApplyStyle(paragraphStyle1.Name);
                        row.Cells[2].CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        row.Cells[2].SetCellWidth(10, CellWidthType.Percentage);
                        // Embeds the file behind the icon, using the document format's extension
                        // as the object type, so it can be opened from inside the Word file.
                        parrafoContenido1.AppendOleObject(fileData, pic, itemDocDenuncia.Formato.Extension);
                    }
                }
                else
                {
                    // Names go into one indented paragraph as an HTML list; an empty result from
                    // ObtenerDocumentosDenuncia leaves the paragraph empty.
                    Paragraph parrafoContenido = section.AddParagraph();
                    parrafoContenido.Format.FirstLineIndent = 20f;
                    parrafoContenido.Format.LineSpacing = 20f;
                    parrafoContenido.Format.AfterSpacing = 15f;
                    parrafoContenido.ApplyStyle(paragraphStyle1.Name);

                    //Listado de documentos para el pdf
                    parrafoContenido.AppendHTML(ObtenerDocumentosDenuncia(itemsDocumentosDenuncia));
                    parrafoContenido.Format.HorizontalAlignment = HorizontalAlignment.Center;
                }
            }

            // The file name joins a fixed prefix and the complaint number; for number 157 the PDF
            // is named Registro Denuncia _157.pdf.
            string nombreReporte = "Registro Denuncia _" + itemInfoGeneralLinq.NumDenuncia;
            //Indica si el documento se exporta en formato PDF
            if (IndicadorWord)
            {
                // Word wins when both flags are true. SaveToFile writes straight to the HTTP
                // response as an attachment. With neither flag the name still ends in .docx, while
                // FileFormat.Auto leaves the output format to the library.
                document.SaveToFile(nombreReporte + ".docx", FileFormat.Docx, Response, HttpContentType.Attachment);
            }
            else if (IndicadorPdf)
            {
                //Guarda el documento a formato PDF
                document.SaveToFile(nombreReporte + ".pdf", FileFormat.PDF, Response, HttpContentType.Attachment);
            }
            else
            {
                //Guarda el documento como DOCX
                document.SaveToFile(nombreReporte + ".docx", FileFormat.Auto, Response, HttpContentType.Attachment);
            }
        }

        /// <summary>
        /// Obtiene la información de documentos de una denuncia
        /// </summary>
        /// <param name="documentosDenunciaXml">Información de documentos de una denuncia</param>
        /// <returns>La información de documentos</returns>
        private string ObtenerDocumentosDenuncia(IEnumerable<XElement> documentosDenunciaXml)
        {
            // Returns an empty string when no document is listed, so AppendHTML then adds nothing.
            string listaDocs = string.Empty;
            // Each element must contain DscArchivo and CodDocumento or reading Value throws; only
            // the name reaches the output.
            var itemsDocsLinq = (from ele in documentosDenunciaXml
                                 select new
                                 {
                                     NombreArchivo = ele.Element("DscArchivo").Value,
                                     CodigoDocumento = ele.Element("CodDocumento").Value
                                 }).ToList();
            if (itemsDocsLinq.Count() > 0)
            {
                listaDocs = "<ul>";
                // For names a.pdf and b.docx the loop builds
                // <ul><li>a.pdf</li><li>b.docx</li></ul>; names are inserted as they are.
                for (int i = 0; i < itemsDocsLinq.Count(); i++)
                {
                    listaDocs = listaDocs + "<li>" + itemsDocsLinq[i].NombreArchivo + "</li>";
                }
                listaDocs = listaDocs + "</ul>";
            }
            return listaDocs;
        }

        #region Documentos generales

        /// <summary>
        /// Agrega la sección encabezado a un documento Word.
        /// </summary>
        /// <param name="Document"> Documento Word.</param>
        /// <param name="IndicadorPresentarLinea"> Indicador que presenta línea de encabezado.</param>
        /// <param name="PrimeraPaginaDiferente"> Indicador que la primera página es diferente al resto de las páginas.</param>
        private void AgregarEncabezado(Document Document, Boolean IndicadorPresentarLinea, Boolean PrimeraPaginaDiferente = false)
        {
            // The format code comes from the base page's ObtenerFormatoEncabezado. Codes 1 to 6
            // each select one header builder; any other value leaves the header empty.
            string Formato = ObtenerFormatoEncabezado();
            if (Formato == "1")
            {
                EncabezadoNumero1(Document, PrimeraPaginaDiferente, IndicadorPresentarLinea);
            }
            else if (Formato == "2")
            {
                EncabezadoNumero2(Document, PrimeraPaginaDiferente, IndicadorPresentarLinea);
            }
            else if (Formato == "3")
            {
                EncabezadoNumero3(Document, PrimeraPaginaDiferente, IndicadorPresentarLinea);
            }
            // This starts a second if chain for codes 4 to 6; since a code equals one value at
            // most, only one builder runs per call.
            if (Formato == "4")
            {
                EncabezadoNumero4(Document, PrimeraPaginaDiferente, IndicadorPresentarLinea);
            }
            else if (Formato == "5")
            {
                EncabezadoNumero5(Document, PrimeraPaginaDiferente, IndicadorPresentarLinea);
            }
            else if (Formato == "6")
            {
                EncabezadoNumero6(Document, PrimeraPaginaDiferente, IndicadorPresentarLinea);
            }
        }

        /// <summary>
        /// Agrega la sección del encabezado en un documento Word con formato 1.
        /// </summary>
        /// <param name="Document"> Documento Word.</param>
        /// <param name="PrimeraPaginaDiferente"> Indicador que la primera página es diferente al resto de las páginas.</param>
        /// <param name="IndicadorPresentarLinea"> Indicador que presenta línea de encabezado.</param>
        private void EncabezadoNumero1(Document Document, Boolean PrimeraPaginaDiferente, Boolean IndicadorPresentarLinea)
        {
            // Formats 1 and 2 share the same steps: fetch the active header text, fetch the header
            // image, then build a two-cell table in each header being set up.
            IConfiguracionTexto txtEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
            txtEncabezado.CodigoTexto = Convert.ToInt32(ConfiguracionTextos.EncabezadoReportes);
            txtEncabezado.IndicadorActivo = true;
            // The line flag stays false unless the caller asks for a line; only then is the
            // configured parameter read.
            bool? LineaEncabezado = false;
            if (IndicadorPresentarLinea)
            {
                LineaEncabezado = ObtenerLineaEncabezadoReportes();
            }
            using (SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient proxy = new SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient())
            {
                // Only the first active text row is used.
                txtEncabezado = proxy.ConsultarConfiguracionTexto(txtEncabezado)
                                              .FirstOrDefault();
            }
            if ((txtEncabezado != null) && (!string.IsNullOrEmpty(txtEncabezado.Texto)))
            {
                // Every {Entidad} marker in the text is replaced with the name of the current
                // system's entity.
                txtEncabezado.Texto = txtEncabezado.Texto.Replace("{Entidad}", ObtenerSistemaActual().NombreEntidad);
            }
            else
            {
                // When no text is configured, or it is empty, a fresh entity with empty text
                // replaces it, so later code can read Texto without a null check.
                txtEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                txtEncabezado.Texto = string.Empty;
            }
            // Configura las imagenes del encabezado
            IConfiguracionImagenes iConfiguracionImagenes = ContenedorTipos.ObtenerInstancia<IConfiguracionImagenes>();
            MelvatiaManejadorBitacora.Inicializar(iConfiguracionImagenes);

            // Requests the image configured for report headers; the reply is compressed and is
            // decompressed below like the other service data.
            iConfiguracionImagenes.CodigoImagen = Convert.ToInt32(ImagenesReporte.Encabezado);
            byte[] configuracionImagenGZip;
            using (SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient proxy = new SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient())
            {
                configuracionImagenGZip = proxy.ObtenerConfiguracionImagenes(iConfiguracionImagenes);
            }
            iConfiguracionImagenes = (IConfiguracionImagenes)new ComprimirDescomprimir().Descomprimir(configuracionImagenGZip);
            // Configura el encabezado del documento
            Section section = Document.Sections[0];
            // The default header is always built. The first-page header is added, and the section
            // switched to a different first page, only when PrimeraPaginaDiferente is set. The
            // loop writes identical content into each header in the list.
            List<HeaderFooter> headersFooters = new List<HeaderFooter>();
            headersFooters.Add(section.HeadersFooters.Header);
            if (PrimeraPaginaDiferente)
            {
                section.PageSetup.DifferentFirstPageHeaderFooter = PrimeraPaginaDiferente;
                headersFooters.Add(section.HeadersFooters.FirstPageHeader);
            }
            for (int i = 0; i < headersFooters.Count; i++)
            {
                HeaderFooter header = headersFooters[i];
                Table tableEncabezado = header.AddTable();
                tableEncabezado.PreferredWidth = new PreferredWidth(WidthType.Percentage, (short)80);
                // AddRow(2) adds a row with two cells: the image in a 25 percent cell and the text
                // in a 75 percent cell, in a table 80 percent of the page width.
                TableRow rowEncabezado = tableEncabezado.AddRow(2);
                rowEncabezado.Height = 20;
                Paragraph imgEncabezado = rowEncabezado.Cells[0].AddParagraph();
                imgEncabezado.Format.HorizontalAlignment = HorizontalAlignment.Center;
                rowEncabezado.Cells[0].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                rowEncabezado.Cells[0].SetCellWidth(25, CellWidthType.Percentage);
                // Without a configured image the left cell stays empty but keeps its width.
                if (iConfiguracionImagenes.Archivo != null)
                {
                    DocPicture pic = imgEncabezado.AppendPicture(iConfiguracionImagenes.Archivo);
                    pic.HorizontalAlignment = ShapeHorizontalAlignment.Left;
                    pic.VerticalAlignment = ShapeVerticalAlignment.Top;
                    // The picture floats behind text, 10 points right and 11 points down, sized 70
                    // by about 45 points whatever the image's own proportions.
                    pic.TextWrappingStyle = TextWrappingStyle.Behind;
                    pic.TextWrappingType = TextWrappingType.Both;
                    pic.VerticalPosition = 11f;
                    pic.HorizontalPosition = 10f;
                    pic.Height = 45.06f;
                    pic.Width = 70f;
                }
                Paragraph textEncabezado = rowEncabezado.Cells[1].AddParagraph();
                rowEncabezado.Cells[1].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                rowEncabezado.Cells[1].SetCellWidth(75, CellWidthType.Percentage);
                // The header text is HTML, so its own markup controls how the header looks.
                textEncabezado.AppendHTML(txtEncabezado?.Texto);
                textEncabezado.Format.HorizontalAlignment = HorizontalAlignment.Center;
                // The line is the top border of an extra empty paragraph added after the table,
                // drawn thick in dark gray.
                if (LineaEncabezado.Value)
                {
                    Paragraph paragraphEncabezado3 = header.AddParagraph();
                    paragraphEncabezado3.Format.Borders.Top.BorderType = BorderStyle.Thick;
                    paragraphEncabezado3.Format.Borders.Top.Space = .05F;
                    paragraphEncabezado3.Format.Borders.Top.Color = Color.DarkGray;
                }
            }
        }

        /// <summary>
        /// Agrega la sección del encabezado en un documento Word con formato 2.
        /// </summary>
        /// <param name="Document"> Documento Word.</param>
        /// <param name="PrimeraPaginaDiferente"> Indicador que la primera página es diferente al resto de las páginas.</param>
        /// <param name="IndicadorPresentarLinea"> Indicador que presenta línea de encabezado.</param>
        private void EncabezadoNumero2(Document Document, Boolean PrimeraPaginaDiferente, Boolean IndicadorPresentarLinea)
        {
            // Same steps as format 1; the only difference is the picture size further down.
            IConfiguracionTexto txtEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
            txtEncabezado.CodigoTexto = Convert.ToInt32(ConfiguracionTextos.EncabezadoReportes);
            txtEncabezado.IndicadorActivo = true;
            bool? LineaEncabezado = false;
            if (IndicadorPresentarLinea)
            {
                LineaEncabezado = ObtenerLineaEncabezadoReportes();
            }
            using (SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient proxy = new SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient())
            {
                txtEncabezado = proxy.ConsultarConfiguracionTexto(txtEncabezado)
                                    .FirstOrDefault();
            }
            // Same empty-text fallback as format 1, so Texto is never null when appended below.
            if ((txtEncabezado != null) && (!string.IsNullOrEmpty(txtEncabezado.Texto)))
            {
                txtEncabezado.Texto = txtEncabezado.Texto.Replace("{Entidad}", ObtenerSistemaActual().NombreEntidad);
            }
            else
            {
                txtEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                txtEncabezado.Texto = string.Empty;
            }
            // Configura las imagenes del encabezado
            IConfiguracionImagenes iConfiguracionImagenes = ContenedorTipos.ObtenerInstancia<IConfiguracionImagenes>();
            MelvatiaManejadorBitacora.Inicializar(iConfiguracionImagenes);

            iConfiguracionImagenes.CodigoImagen = Convert.ToInt32(ImagenesReporte.Encabezado);
            byte[] configuracionImagenGZip;
            using (SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient proxy = new SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient())
            {
                configuracionImagenGZip = proxy.ObtenerConfiguracionImagenes(iConfiguracionImagenes);
            }
            iConfiguracionImagenes = (IConfiguracionImagenes)new ComprimirDescomprimir().Descomprimir(configuracionImagenGZip);
            // Configura el encabezado del documento
            Section section = Document.Sections[0];
            List<HeaderFooter> headersFooters = new List<HeaderFooter>();
            headersFooters.Add(section.HeadersFooters.Header);
            if (PrimeraPaginaDiferente)
            {
                section.PageSetup.DifferentFirstPageHeaderFooter = PrimeraPaginaDiferente;
                headersFooters.Add(section.HeadersFooters.FirstPageHeader);
            }
            for (int i = 0; i < headersFooters.Count; i++)
            {
                HeaderFooter header = headersFooters[i];
                Table tableEncabezado = header.AddTable();
                // Table and cell widths match format 1: an 80 percent table with a 25 percent
                // image cell and a 75 percent text cell.
                tableEncabezado.PreferredWidth = new PreferredWidth(WidthType.Percentage, (short)80);
                TableRow rowEncabezado = tableEncabezado.AddRow(2);
                rowEncabezado.Height = 20;
                Paragraph imgEncabezado = rowEncabezado.Cells[0].AddParagraph();
                imgEncabezado.Format.HorizontalAlignment = HorizontalAlignment.Center;
                rowEncabezado.Cells[0].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                rowEncabezado.Cells[0].SetCellWidth(25, CellWidthType.Percentage);
                if (iConfiguracionImagenes.Archivo != null)
                {
                    DocPicture pic = imgEncabezado.AppendPicture(iConfiguracionImagenes.Archivo);
                    pic.HorizontalAlignment = ShapeHorizontalAlignment.Left;
                    pic.VerticalAlignment = ShapeVerticalAlignment.Top;
                    pic.TextWrappingStyle = TextWrappingStyle.Behind;
                    pic.TextWrappingType = TextWrappingType.Both;
                    pic.VerticalPosition = 11f;
                    pic.HorizontalPosition = 10f;
                    // The picture is 102.20 by 34.10 points, at the same floating position as in
                    // format 1.
                    pic.Height = 34.10f;
                    pic.Width = 102.20f;
                }
                Paragraph textEncabezado = rowEncabezado.Cells[1].AddParagraph();
                rowEncabezado.Cells[1].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                rowEncabezado.Cells[1].SetCellWidth(75, CellWidthType.Percentage);
                textEncabezado.AppendHTML(txtEncabezado.Texto);
                textEncabezado.Format.HorizontalAlignment = HorizontalAlignment.Center;
                if (LineaEncabezado.Value)
                {
                    Paragraph paragraphEncabezado3 = header.AddParagraph();
                    paragraphEncabezado3.Format.Borders.Top.BorderType = BorderStyle.Thick;
                    paragraphEncabezado3.Format.Borders.Top.Space = .05F;
                    paragraphEncabezado3.Format.Borders.Top.Color = Color.DarkGray;
                }
            }
        }

        /// <summary>
        /// Agrega la sección del encabezado en un documento Word con formato 3.
        /// </summary>
        /// <param name="Document"> Documento Word.</param>
        /// <param name="PrimeraPaginaDiferente"> Indicador que la primera página es diferente al resto de las páginas.</param>
        /// <param name="IndicadorPresentarLinea"> Indicador que presenta línea de encabezado.</param>
        private void EncabezadoNumero3(Document Document, Boolean PrimeraPaginaDiferente, Boolean IndicadorPresentarLinea)
        {
            // Text-only header: no image is requested.
            IConfiguracionTexto txtEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
            txtEncabezado.CodigoTexto = Convert.ToInt32(ConfiguracionTextos.EncabezadoReportes);
            txtEncabezado.IndicadorActivo = true;
            bool? LineaEncabezado = false;
            if (IndicadorPresentarLinea)
            {
                LineaEncabezado = ObtenerLineaEncabezadoReportes();
            }

            using (SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient proxy = new SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient())
            {
                txtEncabezado = proxy.ConsultarConfiguracionTexto(txtEncabezado)
                                              .FirstOrDefault();
            }
            if ((txtEncabezado != null) && (!string.IsNullOrEmpty(txtEncabezado.Texto)))
            {
                txtEncabezado.Texto = txtEncabezado.Texto.Replace("{Entidad}", ObtenerSistemaActual().NombreEntidad);
            }
            else
            {
                txtEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                txtEncabezado.Texto = string.Empty;
            }
            // Configura el encabezado del documento
            Section section = Document.Sections[0];
            List<HeaderFooter> headersFooters = new List<HeaderFooter>();
            headersFooters.Add(section.HeadersFooters.Header);
            if (PrimeraPaginaDiferente)
            {
                section.PageSetup.DifferentFirstPageHeaderFooter = PrimeraPaginaDiferente;
                headersFooters.Add(section.HeadersFooters.FirstPageHeader);
            }
            for (int i = 0; i < headersFooters.Count; i++)
            {
                HeaderFooter header = headersFooters[i];
                // One centered paragraph per header holds the configured HTML text.
                Paragraph paragraphEncabezado = header.AddParagraph();
                paragraphEncabezado.AppendHTML(txtEncabezado.Texto);
                paragraphEncabezado.Format.HorizontalAlignment = HorizontalAlignment.Center;
                // Here the line is drawn as the bottom border of the text paragraph itself, not as
                // a separate paragraph.
                if (LineaEncabezado.Value)
                {
                    paragraphEncabezado.Format.Borders.Bottom.BorderType = BorderStyle.Thick;
                    paragraphEncabezado.Format.Borders.Bottom.Space = 0.05F;
                    paragraphEncabezado.Format.Borders.Bottom.Color = Color.DarkGray;
                }
            }
        }

        /// <summary>
        /// Agrega la sección del encabezado en un documento Word con formato 4.
        /// </summary>
        /// <param name="Document"> Documento Word.</param>
        /// <param name="PrimeraPaginaDiferente"> Indicador que la primera página es diferente al resto de las páginas.</param>
        /// <param name="IndicadorPresentarLinea"> Indicador que presenta línea de encabezado.</param>
        private void EncabezadoNumero4(Document Document, Boolean PrimeraPaginaDiferente, Boolean IndicadorPresentarLinea)
        {
            // Configura las imagenes del encabezado
            IConfiguracionImagenes imgEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionImagenes>();
            // Image-only header: no text is requested, and the paragraph stays empty when no image
            // is configured.
            MelvatiaManejadorBitacora.Inicializar(imgEncabezado);
            imgEncabezado.CodigoImagen = Convert.ToInt32(ImagenesReporte.Encabezado);
            bool? LineaEncabezado = false;
            if (IndicadorPresentarLinea)
            {
                LineaEncabezado = ObtenerLineaEncabezadoReportes();
            }
            byte[] configuracionImagenGZip;
            using (SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient proxy = new SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient())
            {
                configuracionImagenGZip = proxy.ObtenerConfiguracionImagenes(imgEncabezado);
            }
            // Decompressed into the image entity, whose Archivo holds the picture bytes or null.
            imgEncabezado = (IConfiguracionImagenes)new ComprimirDescomprimir().Descomprimir(configuracionImagenGZip);
            // Configura el encabezado del documento
            Section section = Document.Sections[0];
            List<HeaderFooter> headersFooters = new List<HeaderFooter>();
            headersFooters.Add(section.HeadersFooters.Header);
            if (PrimeraPaginaDiferente)
            {
                section.PageSetup.DifferentFirstPageHeaderFooter = PrimeraPaginaDiferente;
                headersFooters.Add(section.HeadersFooters.FirstPageHeader);
            }
            for (int i = 0; i < headersFooters.Count; i++)
            {
                HeaderFooter header = headersFooters[i];
                Paragraph paraContenido = header.AddParagraph();
                if (imgEncabezado.Archivo != null)
                {
                    DocPicture pic = paraContenido.AppendPicture(imgEncabezado.Archivo);
                    pic.HorizontalAlignment = ShapeHorizontalAlignment.Left;
                    pic.TextWrappingStyle = TextWrappingStyle.Behind;
                    pic.TextWrappingType = TextWrappingType.Both;
                    // A negative vertical position lifts the floating picture 25 points above its
                    // paragraph; the size is 70 by about 45 points.
                    pic.VerticalPosition = -25f;
                    pic.Height = 45.06f;
                    pic.Width = 70f;
                }
                // With a line, the paragraph is centered and gets a thick dark gray bottom border
                // and 10 points of space before and after.
                if (LineaEncabezado.Value)
                {
                    paraContenido.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    paraContenido.Format.Borders.Bottom.BorderType = BorderStyle.Thick;
                    paraContenido.Format.Borders.Bottom.Space = .05F;
                    paraContenido.Format.Borders.Bottom.Color = Color.DarkGray;
                    paraContenido.Format.BeforeSpacing = 10;
                    paraContenido.Format.AfterSpacing = 10;
                }
            }
        }

        /// <summary>
        /// Agrega la sección del encabezado en un documento Word con formato 5.
        /// </summary>
        /// <param name="Document"> Documento Word.</param>
        /// <param name="PrimeraPaginaDiferente"> Indicador que la primera página es diferente al resto de las páginas.</param>
        /// <param name="IndicadorPresentarLinea"> Indicador que presenta línea de encabezado.</param>
        private void EncabezadoNumero5(Document Document, Boolean PrimeraPaginaDiferente, Boolean IndicadorPresentarLinea)
        {
            // Configura las imagenes del encabezado
            IConfiguracionImagenes imgEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionImagenes>();
            // Same as format 4, except that the picture is 114.2 by 41.1 points and the paragraph
            // keeps its default alignment when a line is drawn.
            MelvatiaManejadorBitacora.Inicializar(imgEncabezado);
            imgEncabezado.CodigoImagen = Convert.ToInt32(ImagenesReporte.Encabezado);
            bool? LineaEncabezado = false;
            if (IndicadorPresentarLinea)
            {
                LineaEncabezado = ObtenerLineaEncabezadoReportes();
            }
            byte[] configuracionImagenGZip;
            using (SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient proxy = new SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient())
            {
                configuracionImagenGZip = proxy.ObtenerConfiguracionImagenes(imgEncabezado);
            }
            imgEncabezado = (IConfiguracionImagenes)new ComprimirDescomprimir().Descomprimir(configuracionImagenGZip);
            // Configura el encabezado del documento
            Section section = Document.Sections[0];
            List<HeaderFooter> headersFooters = new List<HeaderFooter>();
            headersFooters.Add(section.HeadersFooters.Header);
            if (PrimeraPaginaDiferente)
            {
                section.PageSetup.DifferentFirstPageHeaderFooter = PrimeraPaginaDiferente;
                headersFooters.Add(section.HeadersFooters.FirstPageHeader);
            }
            for (int i = 0; i < headersFooters.Count; i++)
            {
                HeaderFooter header = headersFooters[i];
                Paragraph paraContenido = header.AddParagraph();

                if (imgEncabezado.Archivo != null)
                {
                    DocPicture pic = paraContenido.AppendPicture(imgEncabezado.Archivo);
                    pic.HorizontalAlignment = ShapeHorizontalAlignment.Left;
                    pic.TextWrappingStyle = TextWrappingStyle.Behind;
                    pic.TextWrappingType = TextWrappingType.Both;
                    pic.VerticalPosition = -25f;
                    pic.Height = 41.1f;
                    pic.Width = 114.2f;
                }
                if (LineaEncabezado.Value)
                {
                    paraContenido.Format.Borders.Bottom.BorderType = BorderStyle.Thick;
                    paraContenido.Format.Borders.Bottom.Space = .05F;
                    paraContenido.Format.Borders.Bottom.Color = Color.DarkGray;
                    paraContenido.Format.BeforeSpacing = 10;
                    paraContenido.Format.AfterSpacing = 10;
                }
            }
        }

        /// <summary>
        /// Agrega la sección del encabezado en un documento Word con formato 6.
        /// </summary>
        /// <param name="Document"> Documento Word.</param>
        /// <param name="PrimeraPaginaDiferente"> Indicador que la primera página es diferente al resto de las páginas.</param>
        /// <param name="IndicadorPresentarLinea"> Indicador que presenta línea de encabezado.</param>
        private void EncabezadoNumero6(Document Document, Boolean PrimeraPaginaDiferente, Boolean IndicadorPresentarLinea)
        {
            // Configura las imagenes del encabezado
            IConfiguracionImagenes imgEncabezado = ContenedorTipos.ObtenerInstancia<IConfiguracionImagenes>();
            // Same as format 4, except for the picture's position and size rules below.
            MelvatiaManejadorBitacora.Inicializar(imgEncabezado);
            imgEncabezado.CodigoImagen = Convert.ToInt32(ImagenesReporte.Encabezado);
            bool? LineaEncabezado = false;
            if (IndicadorPresentarLinea)
            {
                LineaEncabezado = ObtenerLineaEncabezadoReportes();
            }
            byte[] configuracionImagenGZip;
            using (SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient proxy = new SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient())
            {
                try
                {
                    configuracionImagenGZip = proxy.ObtenerConfiguracionImagenes(imgEncabezado);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            imgEncabezado = (IConfiguracionImagenes)new ComprimirDescomprimir().Descomprimir(configuracionImagenGZip);
            // Configura el encabezado del documento
            Section section = Document.Sections[0];
            List<HeaderFooter> headersFooters = new List<HeaderFooter>();
            headersFooters.Add(section.HeadersFooters.Header);
            if (PrimeraPaginaDiferente)
            {
                section.PageSetup.DifferentFirstPageHeaderFooter = PrimeraPaginaDiferente;
                headersFooters.Add(section.HeadersFooters.FirstPageHeader);
            }
            for (int i = 0; i < headersFooters.Count; i++)
            {
                HeaderFooter header = headersFooters[i];
                Paragraph paraContenido = header.AddParagraph();

                if (imgEncabezado.Archivo != null)
                {
                    DocPicture pic = paraContenido.AppendPicture(imgEncabezado.Archivo);
                    pic.HorizontalAlignment = ShapeHorizontalAlignment.Left;
                    pic.TextWrappingStyle = TextWrappingStyle.Behind;
                    pic.TextWrappingType = TextWrappingType.Both;
                    // The picture is lifted 30 points and fixed at 48 points high.
                    pic.VerticalPosition = -30f;
                    pic.Height = 48f;
                    // The width starts from the picture's size as loaded and is clamped to 348 to
                    // 485 points: a 300-point image widens to 348, a 600-point one narrows to 485,
                    // and 400 stays. The height stays 48 in every case, so the proportions can
                    // change.
                    if (pic.Width < 348)
                    {
                        pic.Width = 348f;
                    }
                    else if (pic.Width > 485)
                    {
                        pic.Width = 485;
                    }
                }
                if (LineaEncabezado.Value)
                {
                    paraContenido.Format.Borders.Bottom.BorderType = BorderStyle.Thick;
                    paraContenido.Format.Borders.Bottom.Space = .05F;
                    paraContenido.Format.Borders.Bottom.Color = Color.DarkGray;
                    paraContenido.Format.BeforeSpacing = 10;
                    paraContenido.Format.AfterSpacing = 10;
                }
            }
        }

        /// <summary>
        /// Agrega la sección del pie al documento Word.
        /// </summary>
        /// <param name="Document"> Documento Word.</param>
        /// <param name="PresentarFecha"> Indicador que presenta la fecha en el pie.</param>
        /// <param name="PrimeraPaginaDiferente"> Indicador que la primera página es diferente al resto de las páginas.</param>
        private void AgregarPiePagina(Document Document, Boolean PresentarFecha = true, Boolean PrimeraPaginaDiferente = false)
        {
            // Configura el pie de página del documento
            Section section = Document.Sections[0];
            // The first-page footer gets content only when PrimeraPaginaDiferente is true; the
            // section's different-first-page setting is switched on by the header builders, not
            // here.
            HeaderFooter footer = section.HeadersFooters.Footer;
            HeaderFooter firtsfooter = section.HeadersFooters.FirstPageFooter;

            HtmlAgilityPack.HtmlDocument htmldoc = new HtmlDocument();
            // Style for the page-number line (Arial, 9 points), registered before it is applied by
            // name at the end.
            ParagraphStyle paragraphStyle = new ParagraphStyle(Document);
            paragraphStyle.Name = "FontStylePiePag";
            paragraphStyle.CharacterFormat.FontName = "Arial";
            paragraphStyle.CharacterFormat.FontSize = 9;
            Document.Styles.Add(paragraphStyle);
            // The format code and line flag come from the base page. Codes 1, 3 and 4 use
            // configured text aligned center, left and right; code 2 uses an image; any other code
            // leaves only the page-number line.
            string Formato = ObtenerFormatoPiePagina();
            bool? LineaPiePagina = ObtenerLineaPiePaginaReportes();
            if (Formato == "1" || Formato == "3" || Formato == "4")
            {
                IConfiguracionTexto txtPiePagina = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                txtPiePagina.CodigoTexto = Convert.ToInt32(ConfiguracionTextos.PiePaginaReportes);
                txtPiePagina.IndicadorActivo = true;
                using (SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient proxy = new SIAWcfConfiguracionTextos.SIAWcfConfiguracionTextosClient())
                {
                    // Only the first active footer text is used.
                    txtPiePagina = proxy.ConsultarConfiguracionTexto(txtPiePagina)
                                         .FirstOrDefault();
                }
                if ((txtPiePagina != null) && (!string.IsNullOrEmpty(txtPiePagina.Texto)))
                {
                    // {Entidad} is replaced with the current entity's name, as in the headers, and
                    // an empty or missing text falls back to an empty one.
                    txtPiePagina.Texto = txtPiePagina.Texto.Replace("{Entidad}", ObtenerSistemaActual().NombreEntidad);
                }
                else
                {
                    txtPiePagina = ContenedorTipos.ObtenerInstancia<IConfiguracionTexto>();
                    txtPiePagina.Texto = string.Empty;
                }
                // The line is an empty paragraph added before the footer text, so its top border
                // sits above it; spacing is zeroed so it adds no extra height.
                if (LineaPiePagina.Value)
                {
                    Paragraph paragraphLine = footer.AddParagraph();
                    paragraphLine.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    paragraphLine.Format.Borders.Top.BorderType = BorderStyle.Thick;
                    paragraphLine.Format.Borders.Top.Color = Color.DarkGray;
                    // Auto spacing is turned off so the zero before and after values take effect.
                    paragraphLine.Format.BeforeAutoSpacing = false;
                    paragraphLine.Format.AfterAutoSpacing = false;
                    paragraphLine.Format.BeforeSpacing = 00;
                    paragraphLine.Format.AfterSpacing = 00;

                    if (PrimeraPaginaDiferente)
                    {
                        Paragraph paragraphLine2 = firtsfooter.AddParagraph();
                        paragraphLine2.Format.HorizontalAlignment = HorizontalAlignment.Center;
                        paragraphLine2.Format.Borders.Top.BorderType = BorderStyle.Thick;
                        paragraphLine2.Format.Borders.Top.Color = Color.DarkGray;
                        paragraphLine2.Format.BeforeAutoSpacing = false;
                        paragraphLine2.Format.AfterAutoSpacing = false;
                        paragraphLine2.Format.BeforeSpacing = 00;
                        paragraphLine2.Format.AfterSpacing = 00;
                    }
                }
                // HtmlAgilityPack splits the footer text into its top-level nodes, and each
                // becomes its own paragraph with zero spacing. For example <p>A</p><p>B</p> yields
                // two paragraphs; text or whitespace between tags is also a node and gets a
                // paragraph.
                htmldoc.LoadHtml(txtPiePagina.Texto);
                foreach (HtmlNode item in htmldoc.DocumentNode.ChildNodes)
                {
                    Paragraph parFooter = footer.AddParagraph();

                    parFooter.AppendHTML(item.OuterHtml);
                    parFooter.Format.BeforeAutoSpacing = false;
                    parFooter.Format.AfterAutoSpacing = false;
                    parFooter.Format.BeforeSpacing = 00;
                    parFooter.Format.AfterSpacing = 00;
                    // Alignment follows the format code: 1 centers, 3 aligns left, 4 aligns right.
                    if (Formato == "1")
                    {
                        parFooter.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    }
                    else if (Formato == "3")
                    {
                        parFooter.Format.HorizontalAlignment = HorizontalAlignment.Left;
                    }
                    else if (Formato == "4")
                    {
                        parFooter.Format.HorizontalAlignment = HorizontalAlignment.Right;
                    }
                    // The first-page footer receives a copy of every paragraph with the same
                    // spacing and alignment.
                    if (PrimeraPaginaDiferente)
                    {
                        Paragraph parFooter2 = firtsfooter.AddParagraph();
                        parFooter2.AppendHTML(item.OuterHtml);
                        parFooter2.Format.BeforeAutoSpacing = false;
                        parFooter2.Format.AfterAutoSpacing = false;
                        parFooter2.Format.BeforeSpacing = 00;
                        parFooter2.Format.AfterSpacing = 00;

                        if (Formato == "1")
                        {
                            parFooter2.Format.HorizontalAlignment = HorizontalAlignment.Center;
                        }
                        else if (Formato == "3")
                        {
                            parFooter2.Format.HorizontalAlignment = HorizontalAlignment.Left;
                        }
                        else if (Formato == "4")
                        {
                            parFooter2.Format.HorizontalAlignment = HorizontalAlignment.Right;
                        }
                    }
                }
            }
            else if (Formato == "2")
            {
                // Configura la imagen del encabezado
                IConfiguracionImagenes piePagina = ContenedorTipos.ObtenerInstancia<IConfiguracionImagenes>();
                MelvatiaManejadorBitacora.Inicializar(piePagina);
                // Requests the image configured for report footers; the reply is compressed like
                // the other image replies.
                piePagina.CodigoImagen = Convert.ToInt32(ImagenesReporte.PiePagina);
                byte[] configuracionImagenGZip;
                using (SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient proxy = new SIAWcfConfiguracionImagenes.SIAWcfConfiguracionImagenesClient())
                {
                    configuracionImagenGZip = proxy.ObtenerConfiguracionImagenes(piePagina);
                }
                piePagina = (IConfiguracionImagenes)new ComprimirDescomprimir().Descomprimir(configuracionImagenGZip);
                // Configura el pie de página del documento
                Paragraph parFooter = footer.AddParagraph();
                // Without a configured image the paragraph still draws its top border.
                if (piePagina.Archivo != null)
                {
                    DocPicture pic = parFooter.AppendPicture(piePagina.Archivo);
                    pic.HorizontalAlignment = ShapeHorizontalAlignment.Center;
                    // The image is centered at 300.20 by 50.07 points. The dark gray top border
                    // sits 10 points above the content and is drawn without checking the line
                    // flag.
                    pic.Height = 50.07f;
                    pic.Width = 300.20f;
                }
                parFooter.Format.HorizontalAlignment = HorizontalAlignment.Center;
                parFooter.Format.Borders.Top.BorderType = BorderStyle.Thick;
                parFooter.Format.Borders.Top.Space = 10f;
                parFooter.Format.Borders.Top.Color = Color.DarkGray;
                if (PrimeraPaginaDiferente)
                {
                    Paragraph parFooter2 = firtsfooter.AddParagraph();
                    if (piePagina.Archivo != null)
                    {
                        DocPicture pic = parFooter2.AppendPicture(piePagina.Archivo);
                        pic.HorizontalAlignment = ShapeHorizontalAlignment.Center;
                        pic.Height = 50.07f;
                        pic.Width = 300.20f;
                    }
                    parFooter2.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    parFooter2.Format.Borders.Top.BorderType = BorderStyle.Thick;
                    parFooter2.Format.Borders.Top.Space = 10f;
                    parFooter2.Format.Borders.Top.Color = Color.DarkGray;
                }
            }
            // The page-number paragraph goes into the default footer only, after any text or
            // image, so it is the last line there.
            Paragraph paragraph = footer.AddParagraph();
            if (PresentarFecha)
            {
                // With PresentarFecha, the line shows the server's current date and time as
                // day/month/year hours:minutes, then a bar, the page label, the current page
                // field, the "of" label and the total-pages field. Without it, the date and bar
                // are left out.
                paragraph.AppendText(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm") + " | ");
                paragraph.AppendText(Resources.RecursoSpirePlantillaReportes.EtqPagina);
                // The first argument names the field; FieldPage prints the current page and
                // FieldNumPages the total, both filled in when the document is laid out.
                paragraph.AppendField(Resources.RecursoSpirePlantillaReportes.EtqPagina, FieldType.FieldPage);
                paragraph.AppendText(" " + Resources.RecursoSpirePlantillaReportes.EtqDe + " ");
                paragraph.AppendField(" ", FieldType.FieldNumPages);
                paragraph.ApplyStyle(paragraphStyle.Name);
                paragraph.Format.HorizontalAlignment = HorizontalAlignment.Right;
            }
            else
            {
                paragraph.AppendText(Resources.RecursoSpirePlantillaReportes.EtqPagina);
                paragraph.AppendField(Resources.RecursoSpirePlantillaReportes.EtqPagina, FieldType.FieldPage);
                paragraph.AppendText(" " + Resources.RecursoSpirePlantillaReportes.EtqDe + " ");
                paragraph.AppendField(" ", FieldType.FieldNumPages);
                paragraph.ApplyStyle(paragraphStyle.Name);
                paragraph.Format.HorizontalAlignment = HorizontalAlignment.Right;
            }
        }

        /// <summary>
        /// Obtiene el indicador de línea de los Reportes.
        /// </summary>
        /// <returns>Indicador de línea del encabezado de los reportes.</returns>
        public static Boolean? ObtenerLineaEncabezadoReportes()
        {
            // Public and static, so it uses no page state and can be called without an instance.
            Boolean IndicadorLineaReporte = false;
            IParametroGeneral Parametro = ContenedorTipos.ObtenerInstancia<IParametroGeneral>();
            MelvatiaManejadorBitacora.Inicializar(Parametro);
            Parametro.CodigoParametroGeneral = Convert.ToInt32(ParametrosGenerales.IndicadorLineaEncabezadoReporte);
            using (SIAWcfParametroGeneral.SIAWcfParametroGeneralClient proxy = new SIAWcfParametroGeneral.SIAWcfParametroGeneralClient())
            {
                Parametro = proxy.ConsultarParametroGeneral(Parametro)
                                        .FirstOrDefault();
            }
            // A missing parameter, or a value bool.TryParse rejects, defaults to true. For example
            // "false" or "False" returns false, while "no" or an empty value returns true. The
            // result is never null even though the return type is nullable.
            if (Parametro == null || !Boolean.TryParse(Parametro.Valor, out IndicadorLineaReporte))
            {
                IndicadorLineaReporte = true;
            }
            return IndicadorLineaReporte;
        }
        #endregion

        /// <summary>
        /// Obtiene una fecha en formato día/mes/año.
        /// </summary>
        /// <param name="fecha">Fecha a formatear.</param>
        /// <returns>Cadena que representa la fecha formateada.</returns>
        private string ObtenerFormatoFecha(string fecha)
        {
            // An empty or null input gives an empty string, so an item with no end date prints a
            // blank cell.
            string FechaConvertida = string.Empty;
            if (!string.IsNullOrEmpty(fecha))
            {
                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read. In the format, / stands for the current culture's date
                // separator, so the printed separator follows that culture.
                FechaConvertida = String.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(fecha));
            }
            return FechaConvertida;
        }

        /// <summary>
        /// Genera un informe de defecto de instrucciones de denuncias.
        /// </summary>
        /// <param name="instrucciones">Instrucciones.</param>
        /// <param name="IndicadorWord">Indica si el formato es Word.</param>
        /// <param name="IndicadorPdf">Indica si el formato es Pdf.</param>
        private void GenerarInstruccionesDenunciaRegistroDefecto(string instrucciones, Boolean IndicadorWord, Boolean IndicadorPdf)
        {
            // Same setup order as the complaint report: one section first, then Normal with the
            // report locale, then header and footer.
            Document document = new Document();
            Section section = document.AddSection();

            document.AddStyle(BuiltinStyle.Normal);
            Style style = document.Styles.FindByName("Normal");
            // The locale is set on Normal, which the instructions paragraph applies by name below.
            style.CharacterFormat.LocaleIdASCII = ObtenerLenguageReporte();

            //Indica el tipo de ancho para el contenido
            PreferredWidth pwCompleto = new PreferredWidth(WidthType.Percentage, (short)100);

            // Trae la fuente y tamaño de fuente definida en configuración del sistema
            string FuenteTipo = ObtenerTipoFuenteInformes();
            // Font name and size come from general parameters. The size text must be numeric or
            // Convert.ToInt32 throws, and a missing parameter makes either helper throw on null.
            int TamannoFuente = Convert.ToInt32(ObtenerTamannoFuenteInformes());

            //Define los estilos
            ParagraphStyle paragraphStyle = new ParagraphStyle(document);
            // The heading style takes the configured font and size and is based on the built-in
            // Heading 1 style.
            paragraphStyle.Name = "FontStyleHeading";
            paragraphStyle.CharacterFormat.FontName = FuenteTipo;
            paragraphStyle.CharacterFormat.FontSize = TamannoFuente;
            paragraphStyle.ApplyBaseStyle(BuiltinStyle.Heading1);
            document.Styles.Add(paragraphStyle);

            //Aplica el encabezado al documento
            AgregarEncabezado(document, true);

            //Aplica el piePágina al documento
            AgregarPiePagina(document);

            Paragraph paragraphEncabezado2 = section.AddParagraph();
            paragraphEncabezado2.Format.FirstLineIndent = 20;
            paragraphEncabezado2.Format.LineSpacing = 20;
            paragraphEncabezado2.Format.AfterSpacing = 15;
            // The title label is uppercased with the current culture and centered in the heading
            // style, with a 20-point first-line indent.
            paragraphEncabezado2.AppendText(Resources.RecursoSpirePlantillaReportes.EtqInstruccionesDenuncia.ToUpper());
            paragraphEncabezado2.ApplyStyle(paragraphStyle.Name);
            paragraphEncabezado2.Format.HorizontalAlignment = HorizontalAlignment.Center;

            // The instructions paragraph uses Normal, is centered, and starts with a line break
            // before the configured HTML text is added.
            Paragraph paragraph = section.AddParagraph();
            paragraph.ApplyStyle(style.Name);
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
            paragraph.Format.LineSpacing = 20;
            paragraph.AppendBreak(BreakType.LineBreak);
            paragraph.AppendHTML(instrucciones);

            // A fixed file name; the format follows the same rule as the complaint report: Word
            // first, then PDF, then Auto with a .docx name.
            string nombreReporte = "Instrucciones para registrar una denuncia";
            //Indica si el documento se exporta en formato PDF
            if (IndicadorWord)
                document.SaveToFile(nombreReporte + ".docx", FileFormat.Docx, Response, HttpContentType.Attachment);
            else if (IndicadorPdf)
            {
                //Guarda el documento a formato PDF
                document.SaveToFile(nombreReporte + ".pdf", FileFormat.PDF, Response, HttpContentType.Attachment);
            }
            else
            {
                //Guarda el documento como DOCX
                document.SaveToFile(nombreReporte + ".docx", FileFormat.Auto, Response, HttpContentType.Attachment);
            }
        }

        /// <summary>
        /// Elimina caracteres inválidos de un nombre de archivo a exportar
        /// </summary>
        /// <param name="nombre">Nombre del archivo</param>
        /// <returns>Nombre de archivo válido</returns>
        public string EliminarCaracteresInvalidosNombreArchivo(string nombre)
        {
            // Replacements run in order: line breaks are dropped, the listed symbols become
            // hyphens, then doubled spaces and dots shrink. For example a/b: c?.. becomes a-b- c-.
            // Each Replace scans once, so three spaces end as two and five dots as two. A null
            // name throws on the first call.
            nombre = nombre.Replace('/', '-');
            nombre = nombre.Replace("\r", "");
            nombre = nombre.Replace("\n", "");
            nombre = nombre.Replace('*', '-');
            nombre = nombre.Replace('~', '-');
            nombre = nombre.Replace('%', '-');
            nombre = nombre.Replace('&', '-');
            nombre = nombre.Replace('{', '-');
            nombre = nombre.Replace('}', '-');
            nombre = nombre.Replace('<', '-');
            nombre = nombre.Replace('>', '-');
            nombre = nombre.Replace('?', '-');
            nombre = nombre.Replace('¿', '-');
            nombre = nombre.Replace('+', '-');
            nombre = nombre.Replace('|', '-');
            nombre = nombre.Replace(':', '-');
            nombre = nombre.Replace('"', '-');
            nombre = nombre.Replace('#', '-');
            nombre = nombre.Replace(',', '-');
            nombre = nombre.Replace(';', '-');
            nombre = nombre.Replace("  ", " ");
            nombre = nombre.Replace("...", ".");
            nombre = nombre.Replace("..", ".");
            return nombre;
        }

        /// <summary>
        /// Obtiene el tipo de fuente de informes
        /// </summary>
        /// <returns>Información de tipo de fuente de informes</returns>
        public static string ObtenerTipoFuenteInformes()
        {
            // Returns the configured value as it is; if the service returns no row, Parametro is
            // null and reading Valor throws.
            IParametroGeneral Parametro = ContenedorTipos.ObtenerInstancia<IParametroGeneral>();
            MelvatiaManejadorBitacora.Inicializar(Parametro);
            Parametro.CodigoParametroGeneral = Convert.ToInt32(ParametrosGenerales.TipoFuenteInformes);
            using (SIAWcfParametroGeneral.SIAWcfParametroGeneralClient proxy = new SIAWcfParametroGeneral.SIAWcfParametroGeneralClient())
            {
                Parametro = proxy.ConsultarParametroGeneral(Parametro).FirstOrDefault();
            }
            return Parametro.Valor;
        }

        /// <summary>
        /// Obtiene el tamaño de fuente de informes
        /// </summary>
        /// <returns>Información de tamaño de fuente de informes</returns>
        public static string ObtenerTamannoFuenteInformes()
        {
            // Returns the size as text, and the caller converts it to an integer; a missing row
            // makes reading Valor throw, as in the font helper.
            IParametroGeneral Parametro = ContenedorTipos.ObtenerInstancia<IParametroGeneral>();
            MelvatiaManejadorBitacora.Inicializar(Parametro);
            Parametro.CodigoParametroGeneral = Convert.ToInt32(ParametrosGenerales.TamannoFuenteInformes);
            using (SIAWcfParametroGeneral.SIAWcfParametroGeneralClient proxy = new SIAWcfParametroGeneral.SIAWcfParametroGeneralClient())
            {
                Parametro = proxy.ConsultarParametroGeneral(Parametro).FirstOrDefault();
            }
            return Parametro.Valor;
        }
    }
}
