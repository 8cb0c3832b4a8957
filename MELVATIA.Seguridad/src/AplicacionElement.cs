namespace MELVATIA.Seguridad
{
    using System.Configuration;

    /// <summary>
    /// Concentra la información de una instancia de trabajo del Centro de Recursos
    /// </summary>
    public class AplicacionElement : ConfigurationElement
    {
        /// <summary>
        /// The attribute names below must match the names used in the configuration file exactly,
        /// because each property reads and writes its value by that name.
        /// </summary>
        private const string _nombrePropiedadId = "id";
        /// <summary>
        /// The default is written as a string. The configuration system converts it to the int type
        /// of Id.
        /// </summary>
        private const string _valorPropiedadId = "0";

        private const string _nombrePropiedadUrl = "url";
        /// <summary>
        /// Url is required, so a missing attribute makes loading the section fail; this empty
        /// default is not used in that case.
        /// </summary>
        private const string _valorPropiedadUrl = "";

        private const string _nombrePropiedadArchivoErrores = "archivoErrores";
        private const string _valorPropiedadArchivoErrores = "";

        private const string _nombrePropiedadArchivoBitacora = "archivoBitacora";
        private const string _valorPropiedadArchivoBitacora = "";

        /// <summary>
        /// No default constant exists here because the attribute on AdministrarErrores gives true
        /// directly.
        /// </summary>
        private const string _nombrePropiedadAdministrarErrores = "administrarErrores";

        private const string _nombrePropiedadDefaultCulture = "defaultCulture";
        /// <summary>
        /// If the attribute is absent, the culture name es-CR is used.
        /// </summary>
        private const string _valorPropiedadDefaultCulture = "es-CR";

        /// <summary>
        /// Código de la aplicación en los repositorios
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadId, DefaultValue = _valorPropiedadId, IsRequired = true)]
        public int Id
        {
            get
            {
                // This cast assumes the stored value has already been converted to int. A
                // non-numeric id fails when the configuration loads.
                return (int)this[_nombrePropiedadId];
            }

            set
            {
                this[_nombrePropiedadId] = value;
            }
        }

        /// <summary>
        /// Dirección web de activación de la aplicación
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadUrl, DefaultValue = _valorPropiedadUrl, IsRequired = true)]
        public string Url
        {
            get
            {
                return (string)this[_nombrePropiedadUrl];
            }

            set
            {
                this[_nombrePropiedadUrl] = value;
            }
        }

        /// <summary>
        /// Nombre del archivo xml con el listado de errores de la aplicación
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadArchivoErrores, DefaultValue = _valorPropiedadArchivoErrores, IsRequired = false)]
        public string ArchivoErrores
        {
            get
            {
                return (string)this[_nombrePropiedadArchivoErrores];
            }

            set
            {
                this[_nombrePropiedadArchivoErrores] = value;
            }
        }

        /// <summary>
        /// Nombre del archivo xml con el listado de actividades de la aplicación
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadArchivoBitacora, DefaultValue = _valorPropiedadArchivoBitacora, IsRequired = false)]
        public string ArchivoBitacora
        {
            get
            {
                return (string)this[_nombrePropiedadArchivoBitacora];
            }

            set
            {
                this[_nombrePropiedadArchivoBitacora] = value;
            }
        }

        /// <summary>
        /// True - Permite que el manejador de errores del Centro de Recursos se comunique con los repositorios
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadAdministrarErrores, DefaultValue = true, IsRequired = false)]
        public bool AdministrarErrores
        {
            get
            {
                return (bool)this[_nombrePropiedadAdministrarErrores];
            }

            set
            {
                this[_nombrePropiedadAdministrarErrores] = value;
            }
        }

        /// <summary>
        /// idioma de la aplicación
        /// </summary>
        [ConfigurationProperty(_nombrePropiedadDefaultCulture, DefaultValue = _valorPropiedadDefaultCulture, IsRequired = false)]
        public string DefaultCulture
        {
            get
            {
                return (string)this[_nombrePropiedadDefaultCulture];
            }

            set
            {
                this[_nombrePropiedadDefaultCulture] = value;
            }
        }
    }
}
