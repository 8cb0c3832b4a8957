// Sustituye lo que WCF hace en IIS y Mono no: mandar al cliente el motivo de la FaultException que lanza el servicio
// (Mono manda "The server was unable to process the request..."). Comportamiento de servicio "fallasWcf" del Web.config.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace MELVATIA.Seguridad.Servicios
{
    public class FallasWcf : BehaviorExtensionElement, IServiceBehavior, IErrorHandler
    {
        public override Type BehaviorType
        {
            get { return typeof(FallasWcf); }
        }

        protected override object CreateBehavior()
        {
            return this;
        }

        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            FaultException falla = error as FaultException;
            if (falla != null)
                fault = Message.CreateMessage(version, MessageFault.CreateFault(new FaultCode("Sender"), falla.Reason), falla.Action);
        }

        public void ApplyDispatchBehavior(ServiceDescription descripcion, ServiceHostBase host)
        {
            foreach (ChannelDispatcher despachador in host.ChannelDispatchers)
                despachador.ErrorHandlers.Add(this);
        }

        public void AddBindingParameters(ServiceDescription descripcion, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parametros)
        {
        }

        public void Validate(ServiceDescription descripcion, ServiceHostBase host)
        {
        }
    }
}
