namespace GardaLia.DocumentServices {
    
    
    public partial class DocumentServicesClient : System.ServiceModel.ClientBase<GardaLia.DocumentServices.IDocumentServices>, GardaLia.DocumentServices.IDocumentServices {
        
        /// <summary>
        /// Names a client endpoint in the application configuration. ClientBase takes that
        /// endpoint's address and binding from the configuration.
        /// </summary>
        public DocumentServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GardaLia.DocumentServices.UploadDocumentResult SaveDocument(System.Guid editID, string dbKey, byte[] fileData) {
            // Each call goes over ClientBase's channel to the configured endpoint. A fault or a
            // communication failure comes back as an exception thrown by the call.
            return base.Channel.SaveDocument(editID, dbKey, fileData);
        }
        
        public System.Threading.Tasks.Task<GardaLia.DocumentServices.UploadDocumentResult> SaveDocumentAsync(System.Guid editID, string dbKey, byte[] fileData) {
            return base.Channel.SaveDocumentAsync(editID, dbKey, fileData);
        }
        
        public string GetVersion() {
            return base.Channel.GetVersion();
        }
        
        public System.Threading.Tasks.Task<string> GetVersionAsync() {
            return base.Channel.GetVersionAsync();
        }
    }
}
