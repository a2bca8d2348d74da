namespace LORVAVEX.JalraNix.DallasService {
    using Microsoft.Dallas.Services;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DallasService.IDallasService")]
    public interface IDallasService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDallasService/GetImageMetadataItems", ReplyAction="http://tempuri.org/IDallasService/GetImageMetadataItemsResponse")]
        System.IAsyncResult BeginGetImageMetadataItems(string instrumentId, string regionId, string mapResolution, System.Nullable<double> minLat, System.Nullable<double> maxLat, System.Nullable<double> minLon, System.Nullable<double> maxLon, string description, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<OrbiterImageMetadataItem> EndGetImageMetadataItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDallasService/GetImageTile", ReplyAction="http://tempuri.org/IDallasService/GetImageTileResponse")]
        System.IAsyncResult BeginGetImageTile(string instrumentId, string regionId, string mapResolution, string imageId, int x, int y, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetImageTile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDallasService/GetMerImage", ReplyAction="http://tempuri.org/IDallasService/GetMerImageResponse")]
        System.IAsyncResult BeginGetMerImage(string imageId, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetMerImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDallasService/GetImageTileMetadataItems", ReplyAction="http://tempuri.org/IDallasService/GetImageTileMetadataItemsResponse")]
        System.IAsyncResult BeginGetImageTileMetadataItems(string instrumentId, string regionId, string mapResolution, string imageId, System.Nullable<int> x, System.Nullable<int> y, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<OrbiterImageTileMetadataItem> EndGetImageTileMetadataItems(System.IAsyncResult result);
    }
}
