namespace LORVAVEX.JalraNix.DallasService {
    using Microsoft.Dallas.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DallasServiceClient : System.ServiceModel.ClientBase<LORVAVEX.JalraNix.DallasService.IDallasService>, LORVAVEX.JalraNix.DallasService.IDallasService {
        
        private BeginOperationDelegate onBeginGetImageMetadataItemsDelegate;
        
        private EndOperationDelegate onEndGetImageMetadataItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetImageMetadataItemsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetImageTileDelegate;
        
        private EndOperationDelegate onEndGetImageTileDelegate;
        
        private System.Threading.SendOrPostCallback onGetImageTileCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMerImageDelegate;
        
        private EndOperationDelegate onEndGetMerImageDelegate;
        
        private System.Threading.SendOrPostCallback onGetMerImageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetImageTileMetadataItemsDelegate;
        
        private EndOperationDelegate onEndGetImageTileMetadataItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetImageTileMetadataItemsCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public event System.EventHandler<GetImageMetadataItemsCompletedEventArgs> GetImageMetadataItemsCompleted;
        
        public event System.EventHandler<GetImageTileCompletedEventArgs> GetImageTileCompleted;
        
        public event System.EventHandler<GetMerImageCompletedEventArgs> GetMerImageCompleted;
        
        public event System.EventHandler<GetImageTileMetadataItemsCompletedEventArgs> GetImageTileMetadataItemsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        public DallasServiceClient() {
        }
        
        public DallasServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DallasServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DallasServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DallasServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        System.IAsyncResult LORVAVEX.JalraNix.DallasService.IDallasService.BeginGetImageMetadataItems(string instrumentId, string regionId, string mapResolution, System.Nullable<double> minLat, System.Nullable<double> maxLat, System.Nullable<double> minLon, System.Nullable<double> maxLon, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageMetadataItems(instrumentId, regionId, mapResolution, minLat, maxLat, minLon, maxLon, description, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.List<OrbiterImageMetadataItem> LORVAVEX.JalraNix.DallasService.IDallasService.EndGetImageMetadataItems(System.IAsyncResult result) {
            return base.Channel.EndGetImageMetadataItems(result);
        }
        
        private System.IAsyncResult OnBeginGetImageMetadataItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string instrumentId = ((string)(inValues[0]));
            string regionId = ((string)(inValues[1]));
            string mapResolution = ((string)(inValues[2]));
            System.Nullable<double> minLat = ((System.Nullable<double>)(inValues[3]));
            System.Nullable<double> maxLat = ((System.Nullable<double>)(inValues[4]));
            System.Nullable<double> minLon = ((System.Nullable<double>)(inValues[5]));
            System.Nullable<double> maxLon = ((System.Nullable<double>)(inValues[6]));
            string description = ((string)(inValues[7]));
            return ((LORVAVEX.JalraNix.DallasService.IDallasService)(this)).BeginGetImageMetadataItems(instrumentId, regionId, mapResolution, minLat, maxLat, minLon, maxLon, description, callback, asyncState);
        }
        
        private object[] OnEndGetImageMetadataItems(System.IAsyncResult result) {
            System.Collections.Generic.List<OrbiterImageMetadataItem> retVal = ((LORVAVEX.JalraNix.DallasService.IDallasService)(this)).EndGetImageMetadataItems(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetImageMetadataItemsCompleted(object state) {
            if ((this.GetImageMetadataItemsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImageMetadataItemsCompleted(this, new GetImageMetadataItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImageMetadataItemsAsync(string instrumentId, string regionId, string mapResolution, System.Nullable<double> minLat, System.Nullable<double> maxLat, System.Nullable<double> minLon, System.Nullable<double> maxLon, string description) {
            this.GetImageMetadataItemsAsync(instrumentId, regionId, mapResolution, minLat, maxLat, minLon, maxLon, description, null);
        }
        
        public void GetImageMetadataItemsAsync(string instrumentId, string regionId, string mapResolution, System.Nullable<double> minLat, System.Nullable<double> maxLat, System.Nullable<double> minLon, System.Nullable<double> maxLon, string description, object userState) {
            if ((this.onBeginGetImageMetadataItemsDelegate == null)) {
                this.onBeginGetImageMetadataItemsDelegate = new BeginOperationDelegate(this.OnBeginGetImageMetadataItems);
            }
            if ((this.onEndGetImageMetadataItemsDelegate == null)) {
                this.onEndGetImageMetadataItemsDelegate = new EndOperationDelegate(this.OnEndGetImageMetadataItems);
            }
            if ((this.onGetImageMetadataItemsCompletedDelegate == null)) {
                this.onGetImageMetadataItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageMetadataItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageMetadataItemsDelegate, new object[] {
                        instrumentId,
                        regionId,
                        mapResolution,
                        minLat,
                        maxLat,
                        minLon,
                        maxLon,
                        description}, this.onEndGetImageMetadataItemsDelegate, this.onGetImageMetadataItemsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LORVAVEX.JalraNix.DallasService.IDallasService.BeginGetImageTile(string instrumentId, string regionId, string mapResolution, string imageId, int x, int y, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageTile(instrumentId, regionId, mapResolution, imageId, x, y, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] LORVAVEX.JalraNix.DallasService.IDallasService.EndGetImageTile(System.IAsyncResult result) {
            return base.Channel.EndGetImageTile(result);
        }
        
        private System.IAsyncResult OnBeginGetImageTile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string instrumentId = ((string)(inValues[0]));
            string regionId = ((string)(inValues[1]));
            string mapResolution = ((string)(inValues[2]));
            string imageId = ((string)(inValues[3]));
            int x = ((int)(inValues[4]));
            int y = ((int)(inValues[5]));
            return ((LORVAVEX.JalraNix.DallasService.IDallasService)(this)).BeginGetImageTile(instrumentId, regionId, mapResolution, imageId, x, y, callback, asyncState);
        }
        
        private object[] OnEndGetImageTile(System.IAsyncResult result) {
            byte[] retVal = ((LORVAVEX.JalraNix.DallasService.IDallasService)(this)).EndGetImageTile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetImageTileCompleted(object state) {
            if ((this.GetImageTileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImageTileCompleted(this, new GetImageTileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImageTileAsync(string instrumentId, string regionId, string mapResolution, string imageId, int x, int y) {
            this.GetImageTileAsync(instrumentId, regionId, mapResolution, imageId, x, y, null);
        }
        
        public void GetImageTileAsync(string instrumentId, string regionId, string mapResolution, string imageId, int x, int y, object userState) {
            if ((this.onBeginGetImageTileDelegate == null)) {
                this.onBeginGetImageTileDelegate = new BeginOperationDelegate(this.OnBeginGetImageTile);
            }
            if ((this.onEndGetImageTileDelegate == null)) {
                this.onEndGetImageTileDelegate = new EndOperationDelegate(this.OnEndGetImageTile);
            }
            if ((this.onGetImageTileCompletedDelegate == null)) {
                this.onGetImageTileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageTileCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageTileDelegate, new object[] {
                        instrumentId,
                        regionId,
                        mapResolution,
                        imageId,
                        x,
                        y}, this.onEndGetImageTileDelegate, this.onGetImageTileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LORVAVEX.JalraNix.DallasService.IDallasService.BeginGetMerImage(string imageId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMerImage(imageId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] LORVAVEX.JalraNix.DallasService.IDallasService.EndGetMerImage(System.IAsyncResult result) {
            return base.Channel.EndGetMerImage(result);
        }
        
        private System.IAsyncResult OnBeginGetMerImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string imageId = ((string)(inValues[0]));
            return ((LORVAVEX.JalraNix.DallasService.IDallasService)(this)).BeginGetMerImage(imageId, callback, asyncState);
        }
        
        private object[] OnEndGetMerImage(System.IAsyncResult result) {
            byte[] retVal = ((LORVAVEX.JalraNix.DallasService.IDallasService)(this)).EndGetMerImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMerImageCompleted(object state) {
            if ((this.GetMerImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMerImageCompleted(this, new GetMerImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMerImageAsync(string imageId) {
            this.GetMerImageAsync(imageId, null);
        }
        
        public void GetMerImageAsync(string imageId, object userState) {
            if ((this.onBeginGetMerImageDelegate == null)) {
                this.onBeginGetMerImageDelegate = new BeginOperationDelegate(this.OnBeginGetMerImage);
            }
            if ((this.onEndGetMerImageDelegate == null)) {
                this.onEndGetMerImageDelegate = new EndOperationDelegate(this.OnEndGetMerImage);
            }
            if ((this.onGetMerImageCompletedDelegate == null)) {
                this.onGetMerImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMerImageCompleted);
            }
            base.InvokeAsync(this.onBeginGetMerImageDelegate, new object[] {
                        imageId}, this.onEndGetMerImageDelegate, this.onGetMerImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LORVAVEX.JalraNix.DallasService.IDallasService.BeginGetImageTileMetadataItems(string instrumentId, string regionId, string mapResolution, string imageId, System.Nullable<int> x, System.Nullable<int> y, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageTileMetadataItems(instrumentId, regionId, mapResolution, imageId, x, y, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.Generic.List<OrbiterImageTileMetadataItem> LORVAVEX.JalraNix.DallasService.IDallasService.EndGetImageTileMetadataItems(System.IAsyncResult result) {
            return base.Channel.EndGetImageTileMetadataItems(result);
        }
        
        private System.IAsyncResult OnBeginGetImageTileMetadataItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string instrumentId = ((string)(inValues[0]));
            string regionId = ((string)(inValues[1]));
            string mapResolution = ((string)(inValues[2]));
            string imageId = ((string)(inValues[3]));
            System.Nullable<int> x = ((System.Nullable<int>)(inValues[4]));
            System.Nullable<int> y = ((System.Nullable<int>)(inValues[5]));
            return ((LORVAVEX.JalraNix.DallasService.IDallasService)(this)).BeginGetImageTileMetadataItems(instrumentId, regionId, mapResolution, imageId, x, y, callback, asyncState);
        }
        
        private object[] OnEndGetImageTileMetadataItems(System.IAsyncResult result) {
            System.Collections.Generic.List<OrbiterImageTileMetadataItem> retVal = ((LORVAVEX.JalraNix.DallasService.IDallasService)(this)).EndGetImageTileMetadataItems(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetImageTileMetadataItemsCompleted(object state) {
            if ((this.GetImageTileMetadataItemsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImageTileMetadataItemsCompleted(this, new GetImageTileMetadataItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImageTileMetadataItemsAsync(string instrumentId, string regionId, string mapResolution, string imageId, System.Nullable<int> x, System.Nullable<int> y) {
            this.GetImageTileMetadataItemsAsync(instrumentId, regionId, mapResolution, imageId, x, y, null);
        }
        
        public void GetImageTileMetadataItemsAsync(string instrumentId, string regionId, string mapResolution, string imageId, System.Nullable<int> x, System.Nullable<int> y, object userState) {
            if ((this.onBeginGetImageTileMetadataItemsDelegate == null)) {
                this.onBeginGetImageTileMetadataItemsDelegate = new BeginOperationDelegate(this.OnBeginGetImageTileMetadataItems);
            }
            if ((this.onEndGetImageTileMetadataItemsDelegate == null)) {
                this.onEndGetImageTileMetadataItemsDelegate = new EndOperationDelegate(this.OnEndGetImageTileMetadataItems);
            }
            if ((this.onGetImageTileMetadataItemsCompletedDelegate == null)) {
                this.onGetImageTileMetadataItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageTileMetadataItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageTileMetadataItemsDelegate, new object[] {
                        instrumentId,
                        regionId,
                        mapResolution,
                        imageId,
                        x,
                        y}, this.onEndGetImageTileMetadataItemsDelegate, this.onGetImageTileMetadataItemsCompletedDelegate, userState);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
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
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override LORVAVEX.JalraNix.DallasService.IDallasService CreateChannel() {
            return new DallasServiceClientChannel(this);
        }
        
        private class DallasServiceClientChannel : ChannelBase<LORVAVEX.JalraNix.DallasService.IDallasService>, LORVAVEX.JalraNix.DallasService.IDallasService {
            
            public DallasServiceClientChannel(System.ServiceModel.ClientBase<LORVAVEX.JalraNix.DallasService.IDallasService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetImageMetadataItems(string instrumentId, string regionId, string mapResolution, System.Nullable<double> minLat, System.Nullable<double> maxLat, System.Nullable<double> minLon, System.Nullable<double> maxLon, string description, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[8];
                _args[0] = instrumentId;
                _args[1] = regionId;
                _args[2] = mapResolution;
                _args[3] = minLat;
                _args[4] = maxLat;
                _args[5] = minLon;
                _args[6] = maxLon;
                _args[7] = description;
                System.IAsyncResult _result = base.BeginInvoke("GetImageMetadataItems", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.Generic.List<OrbiterImageMetadataItem> EndGetImageMetadataItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<OrbiterImageMetadataItem> _result = ((System.Collections.Generic.List<OrbiterImageMetadataItem>)(base.EndInvoke("GetImageMetadataItems", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetImageTile(string instrumentId, string regionId, string mapResolution, string imageId, int x, int y, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = instrumentId;
                _args[1] = regionId;
                _args[2] = mapResolution;
                _args[3] = imageId;
                _args[4] = x;
                _args[5] = y;
                System.IAsyncResult _result = base.BeginInvoke("GetImageTile", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGetImageTile(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GetImageTile", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetMerImage(string imageId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = imageId;
                System.IAsyncResult _result = base.BeginInvoke("GetMerImage", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGetMerImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GetMerImage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetImageTileMetadataItems(string instrumentId, string regionId, string mapResolution, string imageId, System.Nullable<int> x, System.Nullable<int> y, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = instrumentId;
                _args[1] = regionId;
                _args[2] = mapResolution;
                _args[3] = imageId;
                _args[4] = x;
                _args[5] = y;
                System.IAsyncResult _result = base.BeginInvoke("GetImageTileMetadataItems", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.Generic.List<OrbiterImageTileMetadataItem> EndGetImageTileMetadataItems(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.List<OrbiterImageTileMetadataItem> _result = ((System.Collections.Generic.List<OrbiterImageTileMetadataItem>)(base.EndInvoke("GetImageTileMetadataItems", _args, result)));
                return _result;
            }
        }
    }
}
