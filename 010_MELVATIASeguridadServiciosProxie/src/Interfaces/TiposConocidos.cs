using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using MELVATIA.Seguridad.Entidades;

namespace MELVATIA.Seguridad.Servicios.Interfaces
{
    /// <summary>
    /// Clases concretas que viajan en los parametros y resultados tipados como interfaz de los contratos.
    /// Mono no entrega los ServiceKnownType al serializador de las operaciones sincronas; como
    /// comportamiento de endpoint (extension "tiposConocidos" del .config) se los entrega.
    /// </summary>
    public class TiposConocidos : BehaviorExtensionElement, IEndpointBehavior
    {
        public static IEnumerable<Type> Obtener(ICustomAttributeProvider proveedor)
        {
            return new[]
            {
                typeof(MelvatiaEntidad), typeof(MelvatiaBitacora), typeof(MelvatiaMensaje), typeof(MelvatiaUsuario),
                typeof(MelvatiaSistema), typeof(MelvatiaRecurso), typeof(MelvatiaNotificacion), typeof(MelvatiaValorCatalogo),
                typeof(MelvatiaEntidades), typeof(MelvatiaParametrosAutenticacion), typeof(MelvatiaGrupoAutenticacion),
                typeof(MelvatiaAdjunto), typeof(MelvatiaError), typeof(MelvatiaErrorEnvio), typeof(MelvatiaTransaccion),
                typeof(MelvatiaMensajePendienteEnviar), typeof(MelvatiaPerfil), typeof(MelvatiaRecursoPerfil),
                typeof(MelvatiaRol), typeof(MelvatiaServicioMensajeria)
            };
        }

        public override Type BehaviorType
        {
            get { return typeof(TiposConocidos); }
        }

        protected override object CreateBehavior()
        {
            return this;
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime cliente)
        {
            foreach (OperationDescription operacion in endpoint.Contract.Operations)
                Serializador.En(operacion).ApplyClientBehavior(operacion, cliente.Operations[operacion.Name]);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher despachador)
        {
            foreach (OperationDescription operacion in endpoint.Contract.Operations)
                Serializador.En(operacion).ApplyDispatchBehavior(operacion, despachador.DispatchRuntime.Operations[operacion.Name]);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection parametros)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        /// <summary>
        /// Serializador de la operacion con los tipos conocidos agregados.
        /// </summary>
        private class Serializador : DataContractSerializerOperationBehavior
        {
            private Serializador(OperationDescription operacion) : base(operacion)
            {
            }

            public static IOperationBehavior En(OperationDescription operacion)
            {
                operacion.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                Serializador serializador = new Serializador(operacion);
                operacion.Behaviors.Add(serializador);
                return serializador;
            }

            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, (knownTypes ?? new Type[0]).Union(Obtener(null)).ToList());
            }

            public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, (knownTypes ?? new Type[0]).Union(Obtener(null)).ToList());
            }
        }
    }
}
