namespace MELVATIA.Seguridad
{
    using System;
    using System.Collections;
    using System.Configuration;
    using System.Web.Configuration;
    using System.Web.Hosting;
    using System.Xml;
    using System.Collections.Generic;

    /// <summary>
    /// Concentra la configuración de la aplicación frente al <i>Centro de Recursos</i>
    /// </summary>
    public class ProveedorConfiguracion : ConfigurationSection
    {
        private const string _nombrePropiedadPaginaCentroRecursos = "paginaCentroRecursos";
        private const string _valorPropiedadPaginaCentroRecursos = "";

        private const string _nombrePropiedadPaginaAdministracionMensajes = "paginaAdministracionMensajes";
        private const string _valorPropiedadPaginaAdministracionMensajes = "";

        private const string _nombrePropiedadAplicacion = "aplicacion";

        private const string _nombreSeccion = "melvatia.seguridad";
        private const string _nombreAtributoUrl = "url";
        private const string _nombreAtributoArchivoErrores = "archivoErrores";
        private const string _nombreAtributoArchivoBitacora = "archivoBitacora";
        private const string _nombreAtributoAdministrarErrores = "administrarErrores";
        private const string _nombreAtributoDefaultCulture = "defaultCulture";

        private const string _nombrePropiedadPaginaDeslogueo = "paginaDeslogueo";
        private const string _valorPropiedadPaginaDeslogueo = "";

        private const string _nombrePropiedadPaginaValidacionFirma = "paginaValidacionFirma";
        private const string _valorPropiedadPaginaValidacionFirma = "";

        /// <summary>
        /// Recorre los nodos del árbol de configuración y asigna los atributos del elemento aplicación
        /// </summary>
        /// <param name="lectorNodosArbolXml">lector del subárbol de configuración</param>
        /// <param name="nivelArbol">profundidad del nodo inicial del subárbol</param>
        private void LeerNodos(XmlReader lectorNodosArbolXml, int nivelArbol)
        {
            lectorNodosArbolXml.Read();

            while (lectorNodosArbolXml.Read())
            {
                if (lectorNodosArbolXml.NodeType != XmlNodeType.Element)
                    continue;

                if (lectorNodosArbolXml.Name == _nombrePropiedadAplicacion)
                {
                    string url = lectorNodosArbolXml.GetAttribute(_nombreAtributoUrl);
                    if (url != null)
                        this.Aplicacion.Url = url;

                    string archivoErrores = lectorNodosArbolXml.GetAttribute(_nombreAtributoArchivoErrores);
                    if (archivoErrores != null)
                        this.Aplicacion.ArchivoErrores = archivoErrores;

                    string archivoBitacora = lectorNodosArbolXml.GetAttribute(_nombreAtributoArchivoBitacora);
                    if (archivoBitacora != null)
                        this.Aplicacion.ArchivoBitacora = archivoBitacora;

                    string administrarErrores = lectorNodosArbolXml.GetAttribute(_nombreAtributoAdministrarErrores);
                    if (administrarErrores != null)
                        this.Aplicacion.AdministrarErrores = Convert.ToBoolean(administrarErrores);

                    string defaultCulture = lectorNodosArbolXml.GetAttribute(_nombreAtributoDefaultCulture);
                    if (defaultCulture != null)
                        this.Aplicacion.DefaultCulture = defaultCulture;
                }

                if (lectorNodosArbolXml.Depth >= nivelArbol)
                    LeerNodos(lectorNodosArbolXml.ReadSubtree(), lectorNodosArbolXml.Depth);
            }
        }

        /// <summary>
        /// Página de redirección del Centro de Recursos
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadPaginaCentroRecursos, DefaultValue = _valorPropiedadPaginaCentroRecursos, IsRequired = false)]
        public string PaginaCentroRecursos
        {
            get
            {
                return (string)this[_nombrePropiedadPaginaCentroRecursos];
            }

            set
            {
                this[_nombrePropiedadPaginaCentroRecursos] = value;
            }
        }

        /// <summary>
        /// Página de redireccióm de cierre de sesión.
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadPaginaDeslogueo, DefaultValue = _valorPropiedadPaginaDeslogueo, IsRequired = false)]
        public string PaginaDeslogueo
        {
            get
            {
                return (string)this[_nombrePropiedadPaginaDeslogueo];
            }

            set
            {
                this[_nombrePropiedadPaginaDeslogueo] = value;
            }
        }

        /// <summary>
        /// Página de expliciación de errores en el Centro de Recursos
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadPaginaAdministracionMensajes, DefaultValue = _valorPropiedadPaginaAdministracionMensajes, IsRequired = false)]
        public string PaginaAdministracionMensajes
        {
            get
            {
                return (string)this[_nombrePropiedadPaginaAdministracionMensajes];
            }

            set
            {
                this[_nombrePropiedadPaginaAdministracionMensajes] = value;
            }
        }

        /// <summary>
        /// Página de validación de la firma digital
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadPaginaValidacionFirma, DefaultValue = _valorPropiedadPaginaValidacionFirma, IsRequired = false)]
        public string PaginaValidacionFirma
        {
            get
            {
                return (string)this[_nombrePropiedadPaginaValidacionFirma];
            }

            set
            {
                this[_nombrePropiedadPaginaValidacionFirma] = value;
            }
        }

        /// <summary>
        /// Instancia de configuración del objeto aplicación
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadAplicacion)]
        public AplicacionElement Aplicacion
        {
            get
            {
                return (AplicacionElement)this[_nombrePropiedadAplicacion];
            }

            set
            {
                this[_nombrePropiedadAplicacion] = value;
            }
        }

        /// <summary>
        /// Obtiene la configuración actual de la instancia aplicación con el Centro de Recursos
        /// </summary>
        public static ProveedorConfiguracion Actual
        {
            get
            {
                System.Configuration.Configuration configuracion = WebConfigurationManager.OpenWebConfiguration(HostingEnvironment.ApplicationVirtualPath);
                return (ProveedorConfiguracion)configuracion.GetSection(_nombreSeccion);
            }
        }

        /// <summary>
        /// Gets the property object that represents this <see cref="T:System.Configuration.ConfigurationElement"></see> object.
        /// </summary>
        protected override ConfigurationElementProperty ElementProperty
        {
            get
            {
                return base.ElementProperty;
            }
        }

        /// <summary>
        /// Gets the collection of properties.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return base.Properties;
            }
        }

        /// <summary>
        /// Método que lee los atributos de configuración
        /// </summary>
        /// <param name="reader">lector del archivo de configuración</param>
        /// <param name="serializeCollectionKey">indica si solo se serializan las propiedades clave de la colección</param>
        protected override void DeserializeElement(XmlReader reader, bool serializeCollectionKey)
        {
            XmlReader subArbol;
            int nivelArbol;

            if (reader.GetAttribute(_nombrePropiedadPaginaCentroRecursos) != null)
                this.PaginaCentroRecursos = reader.GetAttribute(_nombrePropiedadPaginaCentroRecursos);

            if (reader.GetAttribute(_nombrePropiedadPaginaAdministracionMensajes) != null)
                this.PaginaAdministracionMensajes = reader.GetAttribute(_nombrePropiedadPaginaAdministracionMensajes);

            if (reader.GetAttribute(_nombrePropiedadPaginaDeslogueo) != null)
                this.PaginaDeslogueo = reader.GetAttribute(_nombrePropiedadPaginaDeslogueo);

			if (reader.GetAttribute(_nombrePropiedadPaginaValidacionFirma) != null)
                this.PaginaValidacionFirma = reader.GetAttribute(_nombrePropiedadPaginaValidacionFirma);

            reader.MoveToElement();
            subArbol = reader.ReadSubtree();
            nivelArbol = reader.Depth;
            LeerNodos(subArbol, nivelArbol);
        }

        /// <summary>
        /// Reads XML from the configuration file.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"></see> that reads from the configuration file.</param>
        protected override void DeserializeSection(XmlReader reader)
        {
            base.DeserializeSection(reader);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"></see> is equal to the current <see cref="T:System.Object"></see>.
        /// </summary>
        /// <param name="compareTo">The <see cref="T:System.Object"></see> to compare with the current <see cref="T:System.Object"></see>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"></see> is equal to the current <see cref="T:System.Object"></see>; otherwise, false.
        /// </returns>
        public override bool Equals(object compareTo)
        {
            return base.Equals(compareTo);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"></see> is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns the object that represents the section at run time.
        /// </summary>
        /// <returns>
        /// The object representing the section.
        /// </returns>
        protected override object GetRuntimeObject()
        {
            return base.GetRuntimeObject();
        }

        /// <summary>
        /// Initializes the <see cref="T:System.Configuration.ConfigurationSection"></see> object.
        /// </summary>
        protected override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// Indicates the configuration element should be initialized with default values.
        /// </summary>
        protected override void InitializeDefault()
        {
            base.InitializeDefault();
        }

        /// <summary>
        /// Gets a value indicating whether the element was modified.
        /// </summary>
        /// <returns>
        /// true if the element has been modified; otherwise, false.
        /// </returns>
        protected override bool IsModified()
        {
            return base.IsModified();
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="T:System.Configuration.ConfigurationElement"></see> object is read-only.
        /// </summary>
        /// <returns>
        /// True if the <see cref="T:System.Configuration.ConfigurationElement"></see> is read-only; otherwise, false.
        /// </returns>
        public override bool IsReadOnly()
        {
            return base.IsReadOnly();
        }

        /// <summary>
        /// Lists the errors.
        /// </summary>
        /// <param name="errorList">The error list.</param>
        protected override void ListErrors(IList errorList)
        {
            base.ListErrors(errorList);
        }

        /// <summary>
        /// Gets a value indicating whether unknown attributes are encountered during deserialization.
        /// </summary>
        /// <param name="name">The name of the unrecognized attribute.</param>
        /// <param name="value">The value of the unrecognized attribute.</param>
        /// <returns>
        /// true when an unknown attribute is encountered while deserializing; otherwise, false.
        /// </returns>
        protected override bool OnDeserializeUnrecognizedAttribute(string name, string value)
        {
            return base.OnDeserializeUnrecognizedAttribute(name, value);
        }

        /// <summary>
        /// Gets a value indicating whether an unknown element is encountered during deserialization.
        /// </summary>
        /// <param name="elementName">The name of the unknown subelement.</param>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"></see> being used for deserialization.</param>
        /// <returns>
        /// true when an unknown element is encountered while deserializing; otherwise, false.
        /// </returns>
        /// <exception cref="T:System.Configuration.ConfigurationErrorsException">The element found in the <paramref name="reader"></paramref> is not empty.</exception>
        protected override bool OnDeserializeUnrecognizedElement(string elementName, XmlReader reader)
        {
            return base.OnDeserializeUnrecognizedElement(elementName, reader);
        }

        /// <summary>
        /// Gets the value to return if a required property is not found.
        /// </summary>
        /// <param name="name">The name of the required property.</param>
        /// <returns>
        /// The value to return.
        /// </returns>
        protected override object OnRequiredPropertyNotFound(string name)
        {
            return base.OnRequiredPropertyNotFound(name);
        }

        /// <summary>
        /// Post-deserialization initialization.
        /// </summary>
        protected override void PostDeserialize()
        {
            base.PostDeserialize();
        }

        /// <summary>
        /// Pre-serialization initialization.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlElement"></see> that represents this configuration section in the configuration file.</param>
        protected override void PreSerialize(XmlWriter writer)
        {
            base.PreSerialize(writer);
        }

        /// <summary>
        /// Resets the <see cref="T:System.Configuration.ConfigurationElement"></see> object to its unmodified state.
        /// </summary>
        /// <param name="parentElement">The <see cref="T:System.Configuration.ConfigurationElement"></see> instance to use as a template.</param>
        protected override void Reset(ConfigurationElement parentElement)
        {
            base.Reset(parentElement);
        }

        /// <summary>
        /// Resets the value of the <see cref="M:System.Configuration.ConfigurationElement.IsModified"></see> flag to false.
        /// </summary>
        protected override void ResetModified()
        {
            base.ResetModified();
        }

        /// <summary>
        /// Gets a value indicating whether the element should be serialized.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlElement"></see> that represents this configuration element in the configuration file.</param>
        /// <param name="serializeCollectionKey">If the element contains a collection, false to serialize only collection; otherwise, true.</param>
        /// <returns>
        /// true if the element should be serialized; otherwise, false.
        /// </returns>
        protected override bool SerializeElement(XmlWriter writer, bool serializeCollectionKey)
        {
            return base.SerializeElement(writer, serializeCollectionKey);
        }

        /// <summary>
        /// Gets the collection of serialized property settings.
        /// </summary>
        /// <param name="parentElement">The <see cref="T:System.Configuration.ConfigurationElement"></see> value that contains the property settings.</param>
        /// <param name="name">The name of the elements to serialize.</param>
        /// <param name="saveMode">A <see cref="T:System.Configuration.ConfigurationSaveMode"></see> value that determines the kinds of settings to include.</param>
        /// <returns>
        /// An XML-formatted string.
        /// </returns>
        protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
        {
            return base.SerializeSection(parentElement, name, saveMode);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Xml.XmlElement"></see> object should be serialized.
        /// </summary>
        /// <param name="writer">An output stream to write to.</param>
        /// <param name="elementName">The element to write out.</param>
        /// <returns>
        /// True to serialize the element; otherwise, false.
        /// </returns>
        protected override bool SerializeToXmlElement(XmlWriter writer, string elementName)
        {
            return base.SerializeToXmlElement(writer, elementName);
        }

        /// <summary>
        /// Sets a property to a read-only value.
        /// </summary>
        protected override void SetReadOnly()
        {
            base.SetReadOnly();
        }

        /// <summary>
        /// Unmerges the specified source element with the parent element and saves it to the specified configuration save mode.
        /// </summary>
        /// <param name="sourceElement">The <see cref="T:System.Configuration.ConfigurationElement"></see> that contains the properties to save.</param>
        /// <param name="parentElement">The parent <see cref="T:System.Configuration.ConfigurationElement"></see> object that contains the properties.</param>
        /// <param name="saveMode">One of the <see cref="T:System.Configuration.ConfigurationSaveMode"></see> values.</param>
        protected override void Unmerge(ConfigurationElement sourceElement, ConfigurationElement parentElement, ConfigurationSaveMode saveMode)
        {
            base.Unmerge(sourceElement, parentElement, saveMode);
        }

        /// <summary>
        /// Returns a textual representation of the property.
        /// </summary>
        /// <returns>
        /// Human-readable description of the property.
        /// </returns>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
