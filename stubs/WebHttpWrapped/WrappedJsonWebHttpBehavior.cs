/*
 * Stand-in for a piece of the framework, not the project's code: WCF's WebHttpBehavior reads a
 * WrappedRequest JSON body ({"name": value, ...}) into the operation's parameters by name. Mono's
 * System.ServiceModel.Web reads only one parameter of such a body (with more it fails with
 * "'Element' is an invalid XmlNodeType"). This WebHttpBehavior reads the wrapped JSON body itself
 * and leaves every other request and every reply to WebHttpBehavior.
 * ParkSystem.exe.config puts it on the service's endpoints (behavior extension "wrappedJsonWebHttp").
 */
using System;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Xml;

namespace WebHttpWrapped
{
    public class WrappedJsonWebHttpBehavior : WebHttpBehavior
    {
        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            IDispatchMessageFormatter formatter = base.GetRequestDispatchFormatter(operationDescription, endpoint);
            WebInvokeAttribute invoke = operationDescription.Behaviors.Find<WebInvokeAttribute>();
            if (invoke == null || (invoke.BodyStyle != WebMessageBodyStyle.WrappedRequest && invoke.BodyStyle != WebMessageBodyStyle.Wrapped))
                return formatter;
            return new WrappedJsonRequestFormatter(operationDescription.Messages[0], formatter);
        }
    }

    class WrappedJsonRequestFormatter : IDispatchMessageFormatter
    {
        private readonly MessageDescription request;
        private readonly IDispatchMessageFormatter formatter;

        public WrappedJsonRequestFormatter(MessageDescription request, IDispatchMessageFormatter formatter)
        {
            this.request = request;
            this.formatter = formatter;
        }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            object format;
            if (message.IsEmpty || !message.Properties.TryGetValue(WebBodyFormatMessageProperty.Name, out format)
                || ((WebBodyFormatMessageProperty)format).Format != WebContentFormat.Json)
            {
                formatter.DeserializeRequest(message, parameters);
                return;
            }
            using (XmlDictionaryReader reader = message.GetReaderAtBodyContents())
            {
                reader.ReadStartElement("root");
                while (reader.IsStartElement())
                {
                    MessagePartDescription part = null;
                    foreach (MessagePartDescription p in request.Body.Parts)
                        if (p.Name == reader.LocalName)
                            part = p;
                    if (part == null)
                        reader.Skip();
                    else
                        parameters[part.Index] = new DataContractJsonSerializer(part.Type, part.Name).ReadObject(reader, false);
                }
            }
        }

        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
        {
            return formatter.SerializeReply(messageVersion, parameters, result);
        }
    }

    public class WrappedJsonWebHttpElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(WrappedJsonWebHttpBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new WrappedJsonWebHttpBehavior();
        }
    }
}
