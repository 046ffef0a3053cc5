// Stand-in for the DraroLor document service (DocumentServices.svc), whose real server can't be had here.
// It serves IDocumentServices over plain http on localhost at each client endpoint of its configuration
// (app.config beside this file, which is also GardaLia's configuration for runs on this machine), and
// stores every document it receives as <folder>/<endpoint name>/<dbKey>/<editID>.
// Usage: mono DocumentServices.exe <folder>
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Threading.Tasks;

namespace GardaLia.DocumentServices
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DocumentService : IDocumentServices
    {
        private readonly string _folder;

        public DocumentService(string folder)
        {
            _folder = folder;
        }

        public UploadDocumentResult SaveDocument(Guid editID, string dbKey, byte[] fileData)
        {
            string folder = Path.Combine(_folder, dbKey);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, editID.ToString()), fileData);
            Console.WriteLine("Stored {0} ({1} bytes) in {2}", editID, fileData.Length, folder);
            return new UploadDocumentResult();
        }

        public Task<UploadDocumentResult> SaveDocumentAsync(Guid editID, string dbKey, byte[] fileData)
        {
            return Task.FromResult(SaveDocument(editID, dbKey, fileData));
        }

        public string GetVersion()
        {
            return "DocumentServices stand-in " + typeof(DocumentService).Assembly.GetName().Version;
        }

        public Task<string> GetVersionAsync()
        {
            return Task.FromResult(GetVersion());
        }

        /// <summary>
        /// Opens a service at each client endpoint of the configuration, storing under the folder given.
        /// </summary>
        static void Main(string[] args)
        {
            List<ServiceHost> hosts = new List<ServiceHost>();
            ClientSection client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            foreach (ChannelEndpointElement endpoint in client.Endpoints)
            {
                ServiceHost host = new ServiceHost(new DocumentService(Path.Combine(args[0], endpoint.Name)));
                host.AddServiceEndpoint(typeof(IDocumentServices), new BasicHttpBinding(endpoint.BindingConfiguration), endpoint.Address);
                host.Open();
                Console.WriteLine("Serving {0} at {1}", endpoint.Name, endpoint.Address);
                hosts.Add(host);
            }
            Thread.Sleep(Timeout.Infinite);
            GC.KeepAlive(hosts);
        }
    }
}
