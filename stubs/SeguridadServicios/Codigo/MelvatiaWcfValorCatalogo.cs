// Sustituto (stand-in) del servicio MELVATIA Seguridad de catalogos (IMelvatiaWcfValorCatalogo) sobre la semilla.
using System;
using System.Collections.Generic;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Servicios.Interfaces;

namespace MELVATIA.Seguridad.Servicios
{
    public class MelvatiaWcfValorCatalogo : IMelvatiaWcfValorCatalogo
    {
        public IValorCatalogo Obtener(IValorCatalogo iValorCatalogo)
        {
            return Datos.Valor(iValorCatalogo.CodigoValor);
        }

        public IEnumerable<IValorCatalogo> Consultar(IValorCatalogo iValorCatalogo) => throw new NotSupportedException();
        public List<IValorCatalogo> ConsultarTipos(IValorCatalogo iValorCatalogo) => throw new NotSupportedException();
        public IMensaje Eliminar(IValorCatalogo iValorCatalogo) => throw new NotSupportedException();
        public IMensaje Actualizar(IValorCatalogo iValorCatalogo) => throw new NotSupportedException();
        public IValorCatalogo Insertar(IValorCatalogo iValorCatalogo) => throw new NotSupportedException();
        public IValorCatalogo ObtenerValorCatalogoFiltro(IValorCatalogo iValorCatalogo) => throw new NotSupportedException();
    }
}
