using System;
using System.Runtime.Serialization;
using MELVATIA.Seguridad.Entidades.Interfaces;

namespace MELVATIA.Seguridad.Entidades
{
    [Serializable]
    [DataContract]
    public class MelvatiaTransaccion : MelvatiaEntidad, ITransaccion
    {
        /// <summary>
        /// Tipos de transaccion de la bitacora; los nombres que difieren solo en mayusculas son la misma accion.
        /// </summary>
        public enum ACCIONES
        {
            INSERTAR = 1,
            ADICION = 1,
            ACTUALIZAR = 2,
            EDICION = 2,
            ELIMINAR = 3,
            Consultar = 4,
            Consulta = 4,
            CONSULTAR = 4,
            CONSULTA = 4,
            Visualizar = 5,
            Auditar = 6
        }
    }
}
