// Sustituye lo que IIS da y Mono no en los servicios WCF: HttpContext.Current en las operaciones
// (aspNetCompatibilityEnabled) y el motivo de la FaultException en la falla que recibe el cliente.
// Comportamiento de servicio "contextoHttp" del Web.config.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;

namespace HospedajeMono
{
    public class ContextoHttpWcf : IServiceBehavior, ICallContextInitializer, IErrorHandler
    {
        public object BeforeInvoke(InstanceContext instancia, IClientChannel canal, Message mensaje)
        {
            object rc = OperationContext.Current.RequestContext;
            object info = rc.GetType().GetProperty("Context").GetValue(rc, null);
            HttpContext.Current = (HttpContext)info.GetType().GetProperty("Source").GetValue(info, null);
            return null;
        }

        public void AfterInvoke(object estado)
        {
            HttpContext.Current = null;
        }

        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            FaultException falla = error as FaultException;
            // Only a FaultException has its fault rebuilt, always with the code Sender and its
            // Reason, so the exception's own Code is dropped; other errors keep the fault the
            // runtime built.
            if (falla != null)
                fault = Message.CreateMessage(version, MessageFault.CreateFault(new FaultCode("Sender"), falla.Reason), falla.Action);
        }

        public void ApplyDispatchBehavior(ServiceDescription descripcion, ServiceHostBase host)
        {
            foreach (ChannelDispatcher despachador in host.ChannelDispatchers)
            {
                despachador.ErrorHandlers.Add(this);
                foreach (EndpointDispatcher extremo in despachador.Endpoints)
                    foreach (DispatchOperation operacion in extremo.DispatchRuntime.Operations)
                        operacion.CallContextInitializers.Add(this);
            }
        }

        public void AddBindingParameters(ServiceDescription descripcion, ServiceHostBase host, Collection<ServiceEndpoint> extremos, BindingParameterCollection parametros)
        {
        }

        public void Validate(ServiceDescription descripcion, ServiceHostBase host)
        {
        }
    }

    public class ContextoHttpWcfElemento : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(ContextoHttpWcf); }
        }

        protected override object CreateBehavior()
        {
            return new ContextoHttpWcf();
        }
    }
}
