using MELVATIA.SIAP.AccesoDatos.Interfaces;
using MELVATIA.SIAP.Entidades.Interfaces;
using MELVATIA.SIAP.LogicaNegocios.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;

namespace MELVATIA.SIAP.LogicaNegocios
{
    /// <summary>
    /// Clase que implementa la interfaz ILnDenuncias con comportamientos para el objeto Denuncias
    /// </summary>
    public class SIALnDenuncias : ILnDenuncias
    {
        #region Campos
        /// <summary>
        /// Campo que guarda referencia hacia el objeto que obtendra la información de la base de datos con respecto al objeto
        /// Denuncias
        /// </summary>
        private readonly IAdDenuncias _adDenuncias;
        #endregion

        #region Constructores
        /// <summary>
        /// Constructos por defecto de la clase SIALnDenuncias
        /// </summary>
        public SIALnDenuncias()
        {
            // Resolved once per instance and shared by every method of this class.
            _adDenuncias = ContenedorTipos.ObtenerInstancia<IAdDenuncias>();
        }
        #endregion

        #region Métodos De Selección

        /// <summary>
        /// Consulta la información de las denuncias que se registraron previamente por medio de la página web
        /// </summary>
        /// <param name="iDenuncia">Parámetro que contiene la información que se usará como filtros para la consulta</param>
        /// <returns>
        /// Retorna un arreglo de bytes con la información resultado de la consulta en base de datos
        /// </returns>
        public byte[] ConsultarDenuncia(IDenuncia iDenuncia)
        {
            // The search filters travel in the entity itself, and the result comes back as raw
            // bytes.
            return _adDenuncias.ConsultarDenuncia(iDenuncia);
        }

        /// <summary>
        /// Método que finaliza la operación para realizar una denuncia
        /// </summary>
        /// <param name="iDenuncia">Parámetro que contiene la información de la denuncia</param>
        /// <returns>
        /// Retorna un objeto del tipo MensajeSia que contiene la cantidad de filas afectadas
        /// en la base de datos, así como un mensaje resultado de la respectiva operación.
        /// </returns>
        public IMensajeSia FinalizarDenuncia(IDenuncia iDenuncia)
        {
            // The affected-row count and the message come from the data layer, not from this
            // layer.
            return _adDenuncias.FinalizarDenuncia(iDenuncia);
        }

        /// <summary>
        /// Obtiene los datos del denunciante.
        /// </summary>
        /// <param name="iDenunciante">Datos del denunciante a consultar.</param>
        /// <returns>Un arreglo de bytes con los datos consultados.</returns>
        public byte[] ConsultarDenunciante(IDenunciante iDenunciante)
        {
            // Forwards the complainant filter unchanged to the data layer.
            return _adDenuncias.ConsultarDenunciante(iDenunciante);
        }

        /// <summary>
        /// Obtiene la información del informe definitivo cargado
        /// </summary>
        /// <param name="iDenuncia">Información de la Denuncia cargada</param>
        /// <returns>Un arreglo de bytes con la informacón cargada</returns>
        public byte[] ObtenerDatosInformeDefecto(IDenuncia iDenuncia)
        {
            // Returns the report data as bytes, with no interpretation in this layer.
            return _adDenuncias.ObtenerDatosInformeDefecto(iDenuncia);
        }

        #endregion

        #region Métodos De Insercion

        /// <summary>
        /// Método que gestiona la operación para registrar una denuncia cuando se produce una denuncia por medio de la página web
        /// </summary>
        /// <param name="iDenuncia">Parámetro que contiene la información a ingresar de la denuncia</param>
        /// <returns>
        /// Retorna un objeto del tipo MensajeSia que contiene la cantidad de filas afectadas
        /// en la base de datos, así como un mensaje resultado de la respectiva operación.
        /// </returns>
        public IMensajeSia InsertarDenuncia(IDenuncia iDenuncia)
        {
            // No validation or transaction is added here; the data layer alone decides success.
            return _adDenuncias.InsertarDenuncia(iDenuncia);
        }
        #endregion

        /// <summary>
        /// Consulta la información de la denuncia asociada del funcionario en sesión después de generada la denuncia
        /// en el SIS
        /// </summary>
        /// <param name="iDenuncia">Información de la denuncia a consultar</param>
        /// <returns></returns>
        public byte[] ConsultarDenunciaNotificacion(IDenuncia iDenuncia)
        {
            // Forwards the complaint unchanged; the result is returned as raw bytes.
            return _adDenuncias.ConsultarDenunciaNotificacion(iDenuncia);
        }
    }
}
