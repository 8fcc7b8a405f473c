// Stand-in for the FrontOffice server's DAPI (SOAP API): hosts DapiService in a ServiceHost
// (BasicHttpBinding, security None) at the given URL. Every write (audit, field update, created
// request) is printed as one line to standard output and appended to the log file, and can be
// read here in-process:
//   using (var standIn = DapiStandIn.Start("sample-data.xml", "http://127.0.0.1:18731/dapi.svc")) { ... standIn.Audits ... }
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.ServiceModel;

namespace FrontOfficeStandIn
{
    public sealed class DapiStandIn : IDisposable
    {
        private readonly DapiService service;
        private readonly ServiceHost host;
        private readonly string logFilePath;

        private DapiStandIn(string dataFilePath, string url, string logFilePath)
        {
            Url = url;
            this.logFilePath = logFilePath;
            service = new DapiService(dataFilePath, Show);

            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            binding.HostNameComparisonMode = HostNameComparisonMode.Exact;
            binding.MaxReceivedMessageSize = 104857600;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;

            host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IDapiContract), binding, url);
            host.Open();
        }

        public string Url { get; private set; }

        public IList<Audit> Audits
        {
            get { lock (service.Sync) { return service.Audits.ToArray(); } }
        }

        public IList<FieldUpdate> FieldUpdates
        {
            get { lock (service.Sync) { return service.FieldUpdates.ToArray(); } }
        }

        public IList<CreatedRequest> CreatedRequests
        {
            get { lock (service.Sync) { return service.CreatedRequests.ToArray(); } }
        }

        /// <summary>
        /// Starts serving the data file at url (e.g. http://127.0.0.1:18731/dapi.svc). With no log
        /// file path the writes go to standard output only.
        /// </summary>
        public static DapiStandIn Start(string dataFilePath, string url, string logFilePath = null)
        {
            return new DapiStandIn(dataFilePath, url, logFilePath);
        }

        /// <summary>
        /// The request's current V5 request XML (with the field updates made so far), or null for
        /// an unknown id.
        /// </summary>
        public string GetRequestXml(int requestId)
        {
            lock (service.Sync)
            {
                return service.RequestXml(requestId);
            }
        }

        /// <summary>
        /// Mono's listener loop can sit in a wait of a minute before it sees the close; after two
        /// seconds the listener is aborted, which frees the URL for a new stand-in at once.
        /// </summary>
        public void Stop()
        {
            if (host.State == CommunicationState.Opened)
            {
                host.Close(TimeSpan.FromSeconds(2));
            }
            else
            {
                host.Abort();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// One line per write: line breaks inside the text are written as \n.
        /// </summary>
        private void Show(string text)
        {
            string line = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture) + " " + text.Replace("\r", "\\r").Replace("\n", "\\n");
            Console.WriteLine(line);
            if (logFilePath != null)
            {
                File.AppendAllText(logFilePath, line + Environment.NewLine);
            }
        }
    }
}
