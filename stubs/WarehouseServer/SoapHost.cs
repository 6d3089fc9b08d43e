// The warehouse web service that the handheld calls through Gunslinger.Vector.Warehouse can't be
// had here, so this is a small working replacement: a SOAP 1.1 server (document/literal, wrapped)
// on HttpListener on this machine's loopback. Each request's body element names an operation;
// its parameters and answer are mapped from the proxy method of the same name, and the method of
// that name on WarehouseService does the work on the data loaded from warehouse.xml. A GET answers
// a file from the folder "updates" beside the data file, for the program's update download.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Gunslinger.Vector;

namespace WarehouseServer
{
    public class SoapHost
    {
        private const string Namespace = "http://vector.depot.example/";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, XmlSerializer[]> _serializers = new Dictionary<string, XmlSerializer[]>();
        private readonly string _updates;

        public SoapHost(WarehouseService service, int port, string updates)
        {
            Service = service;
            _updates = updates;
            BaseUrl = string.Format("http://127.0.0.1:{0}/", port);
            service.BaseUrl = BaseUrl;
            _listener.Prefixes.Add(BaseUrl);
        }

        public WarehouseService Service { get; private set; }
        public string BaseUrl { get; private set; }
        public string Url { get { return BaseUrl + "warehouse.asmx"; } }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    if (context.Request.HttpMethod == "GET")
                        SendFile(context);
                    else
                        Dispatch(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Request failed: {0}", e);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void SendFile(HttpListenerContext context)
        {
            var path = Path.Combine(_updates, Path.GetFileName(context.Request.Url.AbsolutePath));
            if (!context.Request.Url.AbsolutePath.StartsWith("/updates/") || !File.Exists(path))
            {
                context.Response.StatusCode = 404;
                return;
            }
            var bytes = File.ReadAllBytes(path);
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private void Dispatch(HttpListenerContext context)
        {
            var envelope = new XmlDocument();
            envelope.Load(context.Request.InputStream);
            var body = envelope.GetElementsByTagName("Body", SoapNamespace).Cast<XmlElement>().First();
            var call = body.ChildNodes.OfType<XmlElement>().First();
            var proxy = typeof(Gunslinger.Vector.Warehouse).GetMethod(call.LocalName);
            var method = typeof(WarehouseService).GetMethod(call.LocalName);
            var output = new MemoryStream();
            var writer = XmlWriter.Create(output, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) });
            writer.WriteStartElement("soap", "Envelope", SoapNamespace);
            writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
            writer.WriteStartElement("soap", "Body", SoapNamespace);
            try
            {
                if (proxy == null || method == null)
                    throw new InvalidOperationException("No operation " + call.LocalName);
                var serializers = Serializers(proxy);
                var arguments = (object[])serializers[0].Deserialize(new XmlNodeReader(call));
                var parameters = proxy.GetParameters();
                var values = new object[parameters.Length];
                for (int i = 0, j = 0; i < parameters.Length; i++)
                    if (!parameters[i].IsOut)
                        values[i] = arguments[j++];
                object result;
                lock (Service)
                    result = method.Invoke(Service, values);
                var answer = new List<object>();
                if (proxy.ReturnType != typeof(void))
                    answer.Add(result);
                answer.AddRange(parameters.Where(p => p.IsOut).Select(p => values[p.Position]));
                serializers[1].Serialize(writer, answer.ToArray());
            }
            catch (Exception e)
            {
                var error = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine("{0} failed: {1}", call.LocalName, error.Message);
                context.Response.StatusCode = 500;
                writer.WriteStartElement("soap", "Fault", SoapNamespace);
                writer.WriteElementString("faultcode", "soap:Server");
                writer.WriteElementString("faultstring", error.Message);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = output.Length;
            output.WriteTo(context.Response.OutputStream);
        }

        /// <summary>The request and response serializers of an operation, made from the proxy's method.</summary>
        private XmlSerializer[] Serializers(MethodInfo proxy)
        {
            XmlSerializer[] serializers;
            if (_serializers.TryGetValue(proxy.Name, out serializers))
                return serializers;
            var request = new List<XmlReflectionMember>();
            var response = new List<XmlReflectionMember>();
            if (proxy.ReturnType != typeof(void))
                response.Add(new XmlReflectionMember
                {
                    MemberName = proxy.Name + "Result",
                    MemberType = proxy.ReturnType,
                    XmlAttributes = new XmlAttributes(proxy.ReturnTypeCustomAttributes)
                });
            foreach (var parameter in proxy.GetParameters())
            {
                var member = new XmlReflectionMember
                {
                    MemberName = parameter.Name,
                    MemberType = parameter.ParameterType.IsByRef ? parameter.ParameterType.GetElementType() : parameter.ParameterType,
                    XmlAttributes = new XmlAttributes(parameter)
                };
                (parameter.IsOut ? response : request).Add(member);
            }
            var importer = new XmlReflectionImporter();
            var mappings = new[]
            {
                importer.ImportMembersMapping(proxy.Name, Namespace, request.ToArray(), true),
                importer.ImportMembersMapping(proxy.Name + "Response", Namespace, response.ToArray(), true)
            };
            serializers = XmlSerializer.FromMappings(mappings);
            _serializers[proxy.Name] = serializers;
            return serializers;
        }
    }
}
