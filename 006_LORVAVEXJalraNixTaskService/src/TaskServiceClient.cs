namespace LORVAVEX.JalraNix.TaskService {
    using System.Runtime.Serialization;
    using System;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TaskServiceClient : System.ServiceModel.ClientBase<ITaskService>, ITaskService {
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginGetNextMappingTaskDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndGetNextMappingTaskDelegate;
        
        private System.Threading.SendOrPostCallback onGetNextMappingTaskCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginGetNextCountingTaskDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndGetNextCountingTaskDelegate;
        
        private System.Threading.SendOrPostCallback onGetNextCountingTaskCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginGetNextSurveyingTaskDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndGetNextSurveyingTaskDelegate;
        
        private System.Threading.SendOrPostCallback onGetNextSurveyingTaskCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginSaveMarsAsArtImageDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndSaveMarsAsArtImageDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMarsAsArtImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginSaveCraterTaskDataDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndSaveCraterTaskDataDelegate;
        
        private System.Threading.SendOrPostCallback onSaveCraterTaskDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginSaveMappingTaskDataDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndSaveMappingTaskDataDelegate;
        
        private System.Threading.SendOrPostCallback onSaveMappingTaskDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginSaveRoverTaggingTaskDataDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndSaveRoverTaggingTaskDataDelegate;
        
        private System.Threading.SendOrPostCallback onSaveRoverTaggingTaskDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public event System.EventHandler<GetNextMappingTaskCompletedEventArgs> GetNextMappingTaskCompleted;
        
        public event System.EventHandler<GetNextCountingTaskCompletedEventArgs> GetNextCountingTaskCompleted;
        
        public event System.EventHandler<GetNextSurveyingTaskCompletedEventArgs> GetNextSurveyingTaskCompleted;
        
        public event System.EventHandler<SaveMarsAsArtImageCompletedEventArgs> SaveMarsAsArtImageCompleted;
        
        public event System.EventHandler<SaveCraterTaskDataCompletedEventArgs> SaveCraterTaskDataCompleted;
        
        public event System.EventHandler<SaveMappingTaskDataCompletedEventArgs> SaveMappingTaskDataCompleted;
        
        public event System.EventHandler<SaveRoverTaggingTaskDataCompletedEventArgs> SaveRoverTaggingTaskDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        public TaskServiceClient() {
        }
        
        public TaskServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TaskServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TaskServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TaskServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITaskService.BeginGetNextMappingTask(int regionID, int width, int height, string THEMISResolution, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNextMappingTask(regionID, width, height, THEMISResolution, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CraterCity.Service.Components.DataContract.MarsMappingTask ITaskService.EndGetNextMappingTask(System.IAsyncResult result) {
            return base.Channel.EndGetNextMappingTask(result);
        }

        private System.IAsyncResult OnBeginGetNextMappingTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int regionID = ((int)(inValues[0]));
            int width = ((int)(inValues[1]));
            int height = ((int)(inValues[2]));
            string THEMISResolution = ((string)(inValues[3]));
            return ((ITaskService)(this)).BeginGetNextMappingTask(regionID, width, height, THEMISResolution, callback, asyncState);
        }
        
        private object[] OnEndGetNextMappingTask(System.IAsyncResult result) {
            CraterCity.Service.Components.DataContract.MarsMappingTask retVal = ((ITaskService)(this)).EndGetNextMappingTask(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNextMappingTaskCompleted(object state) {
            if ((this.GetNextMappingTaskCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNextMappingTaskCompleted(this, new GetNextMappingTaskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNextMappingTaskAsync(int regionID, int width, int height, string THEMISResolution) {
            this.GetNextMappingTaskAsync(regionID, width, height, THEMISResolution, null);
        }
        
        public void GetNextMappingTaskAsync(int regionID, int width, int height, string THEMISResolution, object userState) {
            if ((this.onBeginGetNextMappingTaskDelegate == null)) {
                this.onBeginGetNextMappingTaskDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginGetNextMappingTask);
            }
            if ((this.onEndGetNextMappingTaskDelegate == null)) {
                this.onEndGetNextMappingTaskDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndGetNextMappingTask);
            }
            if ((this.onGetNextMappingTaskCompletedDelegate == null)) {
                this.onGetNextMappingTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNextMappingTaskCompleted);
            }
            base.InvokeAsync(this.onBeginGetNextMappingTaskDelegate, new object[] {
                        regionID,
                        width,
                        height,
                        THEMISResolution}, this.onEndGetNextMappingTaskDelegate, this.onGetNextMappingTaskCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITaskService.BeginGetNextCountingTask(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNextCountingTask(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MivaRa.Client.Model.Metadata ITaskService.EndGetNextCountingTask(System.IAsyncResult result) {
            return base.Channel.EndGetNextCountingTask(result);
        }
        
        private System.IAsyncResult OnBeginGetNextCountingTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ITaskService)(this)).BeginGetNextCountingTask(callback, asyncState);
        }
        
        private object[] OnEndGetNextCountingTask(System.IAsyncResult result) {
            MivaRa.Client.Model.Metadata retVal = ((ITaskService)(this)).EndGetNextCountingTask(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNextCountingTaskCompleted(object state) {
            if ((this.GetNextCountingTaskCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNextCountingTaskCompleted(this, new GetNextCountingTaskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNextCountingTaskAsync() {
            this.GetNextCountingTaskAsync(null);
        }
        
        public void GetNextCountingTaskAsync(object userState) {
            if ((this.onBeginGetNextCountingTaskDelegate == null)) {
                this.onBeginGetNextCountingTaskDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginGetNextCountingTask);
            }
            if ((this.onEndGetNextCountingTaskDelegate == null)) {
                this.onEndGetNextCountingTaskDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndGetNextCountingTask);
            }
            if ((this.onGetNextCountingTaskCompletedDelegate == null)) {
                this.onGetNextCountingTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNextCountingTaskCompleted);
            }
            base.InvokeAsync(this.onBeginGetNextCountingTaskDelegate, null, this.onEndGetNextCountingTaskDelegate, this.onGetNextCountingTaskCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITaskService.BeginGetNextSurveyingTask(int roverID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNextSurveyingTask(roverID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RoverImageMetaData ITaskService.EndGetNextSurveyingTask(System.IAsyncResult result) {
            return base.Channel.EndGetNextSurveyingTask(result);
        }
        
        private System.IAsyncResult OnBeginGetNextSurveyingTask(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int roverID = ((int)(inValues[0]));
            return ((ITaskService)(this)).BeginGetNextSurveyingTask(roverID, callback, asyncState);
        }
        
        private object[] OnEndGetNextSurveyingTask(System.IAsyncResult result) {
            RoverImageMetaData retVal = ((ITaskService)(this)).EndGetNextSurveyingTask(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNextSurveyingTaskCompleted(object state) {
            if ((this.GetNextSurveyingTaskCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNextSurveyingTaskCompleted(this, new GetNextSurveyingTaskCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNextSurveyingTaskAsync(int roverID) {
            this.GetNextSurveyingTaskAsync(roverID, null);
        }
        
        public void GetNextSurveyingTaskAsync(int roverID, object userState) {
            if ((this.onBeginGetNextSurveyingTaskDelegate == null)) {
                this.onBeginGetNextSurveyingTaskDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginGetNextSurveyingTask);
            }
            if ((this.onEndGetNextSurveyingTaskDelegate == null)) {
                this.onEndGetNextSurveyingTaskDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndGetNextSurveyingTask);
            }
            if ((this.onGetNextSurveyingTaskCompletedDelegate == null)) {
                this.onGetNextSurveyingTaskCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNextSurveyingTaskCompleted);
            }
            base.InvokeAsync(this.onBeginGetNextSurveyingTaskDelegate, new object[] {
                        roverID}, this.onEndGetNextSurveyingTaskDelegate, this.onGetNextSurveyingTaskCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITaskService.BeginSaveMarsAsArtImage(int userID, string fileName, byte[] fileBytes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMarsAsArtImage(userID, fileName, fileBytes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string ITaskService.EndSaveMarsAsArtImage(System.IAsyncResult result) {
            return base.Channel.EndSaveMarsAsArtImage(result);
        }
        
        private System.IAsyncResult OnBeginSaveMarsAsArtImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userID = ((int)(inValues[0]));
            string fileName = ((string)(inValues[1]));
            byte[] fileBytes = ((byte[])(inValues[2]));
            return ((ITaskService)(this)).BeginSaveMarsAsArtImage(userID, fileName, fileBytes, callback, asyncState);
        }
        
        private object[] OnEndSaveMarsAsArtImage(System.IAsyncResult result) {
            string retVal = ((ITaskService)(this)).EndSaveMarsAsArtImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveMarsAsArtImageCompleted(object state) {
            if ((this.SaveMarsAsArtImageCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveMarsAsArtImageCompleted(this, new SaveMarsAsArtImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveMarsAsArtImageAsync(int userID, string fileName, byte[] fileBytes) {
            this.SaveMarsAsArtImageAsync(userID, fileName, fileBytes, null);
        }
        
        public void SaveMarsAsArtImageAsync(int userID, string fileName, byte[] fileBytes, object userState) {
            if ((this.onBeginSaveMarsAsArtImageDelegate == null)) {
                this.onBeginSaveMarsAsArtImageDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginSaveMarsAsArtImage);
            }
            if ((this.onEndSaveMarsAsArtImageDelegate == null)) {
                this.onEndSaveMarsAsArtImageDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndSaveMarsAsArtImage);
            }
            if ((this.onSaveMarsAsArtImageCompletedDelegate == null)) {
                this.onSaveMarsAsArtImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMarsAsArtImageCompleted);
            }
            base.InvokeAsync(this.onBeginSaveMarsAsArtImageDelegate, new object[] {
                        userID,
                        fileName,
                        fileBytes}, this.onEndSaveMarsAsArtImageDelegate, this.onSaveMarsAsArtImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITaskService.BeginSaveCraterTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.CircularCraterDefinition> craters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveCraterTaskData(userId, imageMetadata, craters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CraterCity.Service.Components.DataContract.TaskData ITaskService.EndSaveCraterTaskData(System.IAsyncResult result) {
            return base.Channel.EndSaveCraterTaskData(result);
        }
        
        private System.IAsyncResult OnBeginSaveCraterTaskData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userId = ((int)(inValues[0]));
            System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata = ((System.Collections.Generic.List<MivaRa.Client.Model.Metadata>)(inValues[1]));
            System.Collections.Generic.List<MivaRa.Client.Model.CircularCraterDefinition> craters = ((System.Collections.Generic.List<MivaRa.Client.Model.CircularCraterDefinition>)(inValues[2]));
            return ((ITaskService)(this)).BeginSaveCraterTaskData(userId, imageMetadata, craters, callback, asyncState);
        }
        
        private object[] OnEndSaveCraterTaskData(System.IAsyncResult result) {
            CraterCity.Service.Components.DataContract.TaskData retVal = ((ITaskService)(this)).EndSaveCraterTaskData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveCraterTaskDataCompleted(object state) {
            if ((this.SaveCraterTaskDataCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveCraterTaskDataCompleted(this, new SaveCraterTaskDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveCraterTaskDataAsync(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.CircularCraterDefinition> craters) {
            this.SaveCraterTaskDataAsync(userId, imageMetadata, craters, null);
        }
        
        public void SaveCraterTaskDataAsync(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.CircularCraterDefinition> craters, object userState) {
            if ((this.onBeginSaveCraterTaskDataDelegate == null)) {
                this.onBeginSaveCraterTaskDataDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginSaveCraterTaskData);
            }
            if ((this.onEndSaveCraterTaskDataDelegate == null)) {
                this.onEndSaveCraterTaskDataDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndSaveCraterTaskData);
            }
            if ((this.onSaveCraterTaskDataCompletedDelegate == null)) {
                this.onSaveCraterTaskDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveCraterTaskDataCompleted);
            }
            base.InvokeAsync(this.onBeginSaveCraterTaskDataDelegate, new object[] {
                        userId,
                        imageMetadata,
                        craters}, this.onEndSaveCraterTaskDataDelegate, this.onSaveCraterTaskDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITaskService.BeginSaveMappingTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.NudgeInfo> nudgeInfo, bool giveAward, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveMappingTaskData(userId, imageMetadata, nudgeInfo, giveAward, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CraterCity.Service.Components.DataContract.TaskData ITaskService.EndSaveMappingTaskData(System.IAsyncResult result) {
            return base.Channel.EndSaveMappingTaskData(result);
        }
        
        private System.IAsyncResult OnBeginSaveMappingTaskData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userId = ((int)(inValues[0]));
            System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata = ((System.Collections.Generic.List<MivaRa.Client.Model.Metadata>)(inValues[1]));
            System.Collections.Generic.List<MivaRa.Client.Model.NudgeInfo> nudgeInfo = ((System.Collections.Generic.List<MivaRa.Client.Model.NudgeInfo>)(inValues[2]));
            bool giveAward = ((bool)(inValues[3]));
            return ((ITaskService)(this)).BeginSaveMappingTaskData(userId, imageMetadata, nudgeInfo, giveAward, callback, asyncState);
        }
        
        private object[] OnEndSaveMappingTaskData(System.IAsyncResult result) {
            CraterCity.Service.Components.DataContract.TaskData retVal = ((ITaskService)(this)).EndSaveMappingTaskData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveMappingTaskDataCompleted(object state) {
            if ((this.SaveMappingTaskDataCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveMappingTaskDataCompleted(this, new SaveMappingTaskDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveMappingTaskDataAsync(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.NudgeInfo> nudgeInfo, bool giveAward) {
            this.SaveMappingTaskDataAsync(userId, imageMetadata, nudgeInfo, giveAward, null);
        }
        
        public void SaveMappingTaskDataAsync(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.NudgeInfo> nudgeInfo, bool giveAward, object userState) {
            if ((this.onBeginSaveMappingTaskDataDelegate == null)) {
                this.onBeginSaveMappingTaskDataDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginSaveMappingTaskData);
            }
            if ((this.onEndSaveMappingTaskDataDelegate == null)) {
                this.onEndSaveMappingTaskDataDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndSaveMappingTaskData);
            }
            if ((this.onSaveMappingTaskDataCompletedDelegate == null)) {
                this.onSaveMappingTaskDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveMappingTaskDataCompleted);
            }
            base.InvokeAsync(this.onBeginSaveMappingTaskDataDelegate, new object[] {
                        userId,
                        imageMetadata,
                        nudgeInfo,
                        giveAward}, this.onEndSaveMappingTaskDataDelegate, this.onSaveMappingTaskDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITaskService.BeginSaveRoverTaggingTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<object> tags, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveRoverTaggingTaskData(userId, imageMetadata, tags, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CraterCity.Service.Components.DataContract.TaskData ITaskService.EndSaveRoverTaggingTaskData(System.IAsyncResult result) {
            return base.Channel.EndSaveRoverTaggingTaskData(result);
        }
        
        private System.IAsyncResult OnBeginSaveRoverTaggingTaskData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userId = ((int)(inValues[0]));
            System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata = ((System.Collections.Generic.List<MivaRa.Client.Model.Metadata>)(inValues[1]));
            System.Collections.Generic.List<object> tags = ((System.Collections.Generic.List<object>)(inValues[2]));
            return ((ITaskService)(this)).BeginSaveRoverTaggingTaskData(userId, imageMetadata, tags, callback, asyncState);
        }
        
        private object[] OnEndSaveRoverTaggingTaskData(System.IAsyncResult result) {
            CraterCity.Service.Components.DataContract.TaskData retVal = ((ITaskService)(this)).EndSaveRoverTaggingTaskData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveRoverTaggingTaskDataCompleted(object state) {
            if ((this.SaveRoverTaggingTaskDataCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveRoverTaggingTaskDataCompleted(this, new SaveRoverTaggingTaskDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveRoverTaggingTaskDataAsync(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<object> tags) {
            this.SaveRoverTaggingTaskDataAsync(userId, imageMetadata, tags, null);
        }
        
        public void SaveRoverTaggingTaskDataAsync(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<object> tags, object userState) {
            if ((this.onBeginSaveRoverTaggingTaskDataDelegate == null)) {
                this.onBeginSaveRoverTaggingTaskDataDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginSaveRoverTaggingTaskData);
            }
            if ((this.onEndSaveRoverTaggingTaskDataDelegate == null)) {
                this.onEndSaveRoverTaggingTaskDataDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndSaveRoverTaggingTaskData);
            }
            if ((this.onSaveRoverTaggingTaskDataCompletedDelegate == null)) {
                this.onSaveRoverTaggingTaskDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveRoverTaggingTaskDataCompleted);
            }
            base.InvokeAsync(this.onBeginSaveRoverTaggingTaskDataDelegate, new object[] {
                        userId,
                        imageMetadata,
                        tags}, this.onEndSaveRoverTaggingTaskDataDelegate, this.onSaveRoverTaggingTaskDataCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITaskService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<ITaskService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<ITaskService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override ITaskService CreateChannel() {
            return new TaskServiceClientChannel(this);
        }
        
        private class TaskServiceClientChannel : System.ServiceModel.ClientBase<ITaskService>.ChannelBase<ITaskService>, ITaskService {
            
            public TaskServiceClientChannel(System.ServiceModel.ClientBase<ITaskService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetNextMappingTask(int regionID, int width, int height, string THEMISResolution, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = regionID;
                _args[1] = width;
                _args[2] = height;
                _args[3] = THEMISResolution;
                System.IAsyncResult _result = base.BeginInvoke("GetNextMappingTask", _args, callback, asyncState);
                return _result;
            }
            
            public CraterCity.Service.Components.DataContract.MarsMappingTask EndGetNextMappingTask(System.IAsyncResult result) {
                object[] _args = new object[0];
                CraterCity.Service.Components.DataContract.MarsMappingTask _result = ((CraterCity.Service.Components.DataContract.MarsMappingTask)(base.EndInvoke("GetNextMappingTask", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetNextCountingTask(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetNextCountingTask", _args, callback, asyncState);
                return _result;
            }
            
            public MivaRa.Client.Model.Metadata EndGetNextCountingTask(System.IAsyncResult result) {
                object[] _args = new object[0];
                MivaRa.Client.Model.Metadata _result = ((MivaRa.Client.Model.Metadata)(base.EndInvoke("GetNextCountingTask", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetNextSurveyingTask(int roverID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = roverID;
                System.IAsyncResult _result = base.BeginInvoke("GetNextSurveyingTask", _args, callback, asyncState);
                return _result;
            }
            
            public RoverImageMetaData EndGetNextSurveyingTask(System.IAsyncResult result) {
                object[] _args = new object[0];
                RoverImageMetaData _result = ((RoverImageMetaData)(base.EndInvoke("GetNextSurveyingTask", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveMarsAsArtImage(int userID, string fileName, byte[] fileBytes, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = userID;
                _args[1] = fileName;
                _args[2] = fileBytes;
                System.IAsyncResult _result = base.BeginInvoke("SaveMarsAsArtImage", _args, callback, asyncState);
                return _result;
            }
            
            public string EndSaveMarsAsArtImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("SaveMarsAsArtImage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveCraterTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.CircularCraterDefinition> craters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = userId;
                _args[1] = imageMetadata;
                _args[2] = craters;
                System.IAsyncResult _result = base.BeginInvoke("SaveCraterTaskData", _args, callback, asyncState);
                return _result;
            }
            
            public CraterCity.Service.Components.DataContract.TaskData EndSaveCraterTaskData(System.IAsyncResult result) {
                object[] _args = new object[0];
                CraterCity.Service.Components.DataContract.TaskData _result = ((CraterCity.Service.Components.DataContract.TaskData)(base.EndInvoke("SaveCraterTaskData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveMappingTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<MivaRa.Client.Model.NudgeInfo> nudgeInfo, bool giveAward, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = userId;
                _args[1] = imageMetadata;
                _args[2] = nudgeInfo;
                _args[3] = giveAward;
                System.IAsyncResult _result = base.BeginInvoke("SaveMappingTaskData", _args, callback, asyncState);
                return _result;
            }
            
            public CraterCity.Service.Components.DataContract.TaskData EndSaveMappingTaskData(System.IAsyncResult result) {
                object[] _args = new object[0];
                CraterCity.Service.Components.DataContract.TaskData _result = ((CraterCity.Service.Components.DataContract.TaskData)(base.EndInvoke("SaveMappingTaskData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveRoverTaggingTaskData(int userId, System.Collections.Generic.List<MivaRa.Client.Model.Metadata> imageMetadata, System.Collections.Generic.List<object> tags, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = userId;
                _args[1] = imageMetadata;
                _args[2] = tags;
                System.IAsyncResult _result = base.BeginInvoke("SaveRoverTaggingTaskData", _args, callback, asyncState);
                return _result;
            }
            
            public CraterCity.Service.Components.DataContract.TaskData EndSaveRoverTaggingTaskData(System.IAsyncResult result) {
                object[] _args = new object[0];
                CraterCity.Service.Components.DataContract.TaskData _result = ((CraterCity.Service.Components.DataContract.TaskData)(base.EndInvoke("SaveRoverTaggingTaskData", _args, result)));
                return _result;
            }
        }
    }
}
