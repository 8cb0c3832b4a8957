using System;
using System.Collections.Generic;

namespace MELVATIA.SIAP.Entidades.Interfaces
{
    /// <summary>
    /// Entidad Encargado Revisión Denuncia.
    /// </summary>
    public interface IEncargadoRevisionDenuncia
    {
        /// <summary>
        /// C鏚igo de la denuncia encargado en revisi髇.
        /// </summary>
        int? CodigoDenunciaEncargadoRevision { get; set; }

        /// <summary>
        /// C鏚igo de la dependencia.
        /// </summary>
        int? CodigoDependencia { get; set; }

        /// <summary>
        /// C鏚igo de la denunica.
        /// </summary>
        int? CodigoDenuncia { get; set; }

        /// <summary>
        /// C鏚igo del encargado de la revisión.
        /// </summary>
        int? CodigoEncargado { get; set; }

        /// <summary>
        /// Indica si esta activo el registro.
        /// </summary>
        bool? IndicadorActivo { get; set; }

        /// <summary>
        /// Entidad Encargado.
        /// </summary>
        IExpedienteFuncionario Encargado { get; set; }

        /// <summary>
        /// Lista de dependencias.
        /// </summary>
        List<IDependencia> ListaDependencias { get; set; }

        /// <summary>
        /// Listado de encargados.
        /// </summary>
        List<IExpedienteFuncionario> ListaEncargados { get; set; }

        /// <summary>
        /// Listado de dependencias en XML.
        /// </summary>
        string DependenciasXML { get; set; }

        /// <summary>
        /// Usuario de ingreso del registro.
        /// </summary>
        int? UsuarioAdicion { get; set; }

        /// <summary>
        /// Fecha de ingreso del registro.
        /// </summary>
        DateTime? FechaAdicion { get; set; }

        /// <summary>
        /// Usuario de modificaci髇 del registro.
        /// </summary>
        int? UsuarioModificacion { get; set; }

        /// <summary>
        /// Fecha de modificaci髇 del registro.
        /// </summary>
        DateTime? FechaModificacion { get; set; }

        /// <summary>
        /// Listado de los Encargados de la Lista encadenado en XML.
        /// </summary>
        string EncargadosXMLConsulta { get; set; }

        /// <summary>
        /// Start and end of the review date range. A null value leaves that bound open.
        /// </summary>
        DateTime? FechaRevisionInicio { get; set; }

        DateTime? FechaRevisionFinal { get; set; }
    }
}
