#pragma warning disable 1591

namespace LORVAVEX.JalraNix.TaskService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TaskService.ITaskService")]
    public interface ITaskService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITaskService/GetNextMappingTask", ReplyAction="http://tempuri.org/ITaskService/GetNextMappingTaskResponse")]
        System.IAsyncResult BeginGetNextMappingTask(int regionID, int width, int height, string THEMISResolution, System.AsyncCallback callback, object asyncState);
        
        CraterCity.Service.Components.DataContract.MarsMappingTask EndGetNextMappingTask(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITaskService/GetNextCountingTask", ReplyAction="http://tempuri.org/ITaskService/GetNextCountingTaskResponse")]
        System.IAsyncResult BeginGetNextCountingTask(System.AsyncCallback callback, object asyncState);
        
        MivaRa.Client.Model.Metadata EndGetNextCountingTask(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITaskService/GetNextSurveyingTask", ReplyAction="http://tempuri.org/ITaskService/GetNextSurveyingTaskResponse")]
        System.IAsyncResult BeginGetNextSurveyingTask(int roverID, System.AsyncCallback callback, object asyncState);
        
        RoverImageMetaData EndGetNextSurveyingTask(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITaskService/SaveMarsAsArtImage", ReplyAction="http://tempuri.org/ITaskService/SaveMarsAsArtImageResponse")]
        System.IAsyncResult BeginSaveMarsAsArtImage(int userID, string fileName, byte[] fileBytes, System.AsyncCallback callback, object asyncState);
        
        string EndSaveMarsAsArtImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITaskService/SaveCraterTaskData", ReplyAction="http://tempuri.org/ITaskService/SaveCraterTaskDataResponse")]
        System.IAsyncResult BeginSaveCraterTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.CircularCraterDefinition> craters, System.AsyncCallback callback, object asyncState);
        
        CraterCity.Service.Components.DataContract.TaskData EndSaveCraterTaskData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITaskService/SaveMappingTaskData", ReplyAction="http://tempuri.org/ITaskService/SaveMappingTaskDataResponse")]
        System.IAsyncResult BeginSaveMappingTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.NudgeInfo> nudgeInfo, bool giveAward, System.AsyncCallback callback, object asyncState);
        
        CraterCity.Service.Components.DataContract.TaskData EndSaveMappingTaskData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ITaskService/SaveRoverTaggingTaskData", ReplyAction="http://tempuri.org/ITaskService/SaveRoverTaggingTaskDataResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CraterCity.Service.Components.DataContract.TileExtents))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MivaRa.Client.Model.AssetCollection))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<MivaRa.Client.Model.Asset>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MivaRa.Client.Model.Asset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MivaRa.Client.Model.Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<MivaRa.Client.Model.Metadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoverImageMetaData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<MivaRa.Client.Model.CircularCraterDefinition>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MivaRa.Client.Model.CircularCraterDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<MivaRa.Client.Model.NudgeInfo>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MivaRa.Client.Model.NudgeInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CraterCity.Service.Components.DataContract.MarsMappingTask))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CraterCity.Service.Components.DataContract.AssetArray))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CraterCity.Service.Components.DataContract.TaskData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Microsoft.Dallas.Services.InstrumentType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MivaRa.Client.Model.AbstractMivaRaObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Microsoft.Dallas.Services.MarsRegion))]
        System.IAsyncResult BeginSaveRoverTaggingTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<object> tags, System.AsyncCallback callback, object asyncState);
        
        CraterCity.Service.Components.DataContract.TaskData EndSaveRoverTaggingTaskData(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
