namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    // Tipos que solo aparecen como parametro o resultado de los servicios.
    public interface IBitacoraError { }
    public interface IImagen { }
    public interface IMensajePendienteEnviar { }
    public interface IPerfil { }
    public interface IRecursoPerfil { }
    public interface IRol { }
    public interface IServicioMensajeria { }
    public interface ITransaccion { }
}
