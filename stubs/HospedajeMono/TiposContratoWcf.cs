// Sustituye lo que WCF de .NET hace y Mono no: Mono no da al serializador de las operaciones sincronas los
// ServiceKnownType del contrato y de sus operaciones (tipos o metodo proveedor). Comportamiento de endpoint "tiposContrato" (servicio o cliente).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace HospedajeMono
{
    public class TiposContratoWcf : BehaviorExtensionElement, IEndpointBehavior
    {
        public override Type BehaviorType
        {
            get { return typeof(TiposContratoWcf); }
        }

        protected override object CreateBehavior()
        {
            // Returns this configuration element itself as the behavior, not a new object.
            return this;
        }

        public void ApplyClientBehavior(ServiceEndpoint extremo, ClientRuntime cliente)
        {
            foreach (OperationDescription operacion in extremo.Contract.Operations)
                Serializador.En(operacion).ApplyClientBehavior(operacion, cliente.Operations[operacion.Name]);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint extremo, EndpointDispatcher despachador)
        {
            foreach (OperationDescription operacion in extremo.Contract.Operations)
                Serializador.En(operacion).ApplyDispatchBehavior(operacion, despachador.DispatchRuntime.Operations[operacion.Name]);
        }

        public void AddBindingParameters(ServiceEndpoint extremo, BindingParameterCollection parametros)
        {
        }

        public void Validate(ServiceEndpoint extremo)
        {
        }

        private class Serializador : DataContractSerializerOperationBehavior
        {
            private readonly List<Type> tipos;

            private Serializador(OperationDescription operacion) : base(operacion)
            {
                Type contrato = operacion.DeclaringContract.ContractType;
                tipos = contrato.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true)
                    .Concat(operacion.SyncMethod == null ? new object[0] : operacion.SyncMethod.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true))
                    .Cast<ServiceKnownTypeAttribute>()
                    .SelectMany(a => a.Type != null ? new[] { a.Type } : (IEnumerable<Type>)a.DeclaringType.GetMethod(a.MethodName).Invoke(null, new object[] { contrato }))
                    .Distinct().ToList();
            }

            public static IOperationBehavior En(OperationDescription operacion)
            {
                operacion.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                Serializador serializador = new Serializador(operacion);
                operacion.Behaviors.Add(serializador);
                return serializador;
            }

            /// <summary>
            /// Ignores the known types it is given and passes only those gathered from the
            /// ServiceKnownType attributes of the contract and of the sync method, unlike the base
            /// behavior, which uses the operation's known types.
            /// </summary>
            public override XmlObjectSerializer CreateSerializer(Type tipo, string nombre, string ns, IList<Type> conocidos)
            {
                return base.CreateSerializer(tipo, nombre, ns, tipos);
            }
        }
    }
}
