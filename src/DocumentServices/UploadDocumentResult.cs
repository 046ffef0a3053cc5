namespace GardaLia.DocumentServices {
    
    
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UploadDocumentResult")]
    public partial class UploadDocumentResult : object {
    }
}
