/*
 * Declares the client-side service contract for a remote document service, which saves a
 * document's bytes under an edit id and a key and reports a version string. Each operation comes
 * in a blocking form and a Task-returning form, and both forms carry the same Action and
 * ReplyAction, so they map to one operation on the service.
 */
namespace GardaLia.DocumentServices {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="DocumentServices.IDocumentServices")]
    public interface IDocumentServices {
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentServices/SaveDocument", ReplyAction="http://tempuri.org/IDocumentServices/SaveDocumentResponse")]
        GardaLia.DocumentServices.UploadDocumentResult SaveDocument(System.Guid editID, string dbKey, byte[] fileData);
        
        /// <summary>
        /// Only the client picks blocking or awaited calls here, because the shared Action makes
        /// the service see a single SaveDocument operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentServices/SaveDocument", ReplyAction="http://tempuri.org/IDocumentServices/SaveDocumentResponse")]
        System.Threading.Tasks.Task<GardaLia.DocumentServices.UploadDocumentResult> SaveDocumentAsync(System.Guid editID, string dbKey, byte[] fileData);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentServices/GetVersion", ReplyAction="http://tempuri.org/IDocumentServices/GetVersionResponse")]
        string GetVersion();
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentServices/GetVersion", ReplyAction="http://tempuri.org/IDocumentServices/GetVersionResponse")]
        System.Threading.Tasks.Task<string> GetVersionAsync();
    }
}
