namespace Almelia.elnonex.tortevik.testservice {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void VersionCompletedEventHandler(object sender, VersionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetRootPathCompletedEventHandler(object sender, GetRootPathCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetControlFileCompletedEventHandler(object sender, GetControlFileCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void WriteHostDataCompletedEventHandler(object sender, WriteHostDataCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void ReadHostDataCompletedEventHandler(object sender, ReadHostDataCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : SoapHttpClientProtocol {
        
        public Service1() {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["Almelia_elnonex_tortevik_testservice_Service1"];
        }
        
        public event VersionCompletedEventHandler VersionCompleted;
        
        [SoapDocumentMethodAttribute("http://tempuri.org/Version")]
        public string Version() {
            object[] results = this.Invoke("Version", new object[0]);
            return ((string)(results[0]));
        }
        
        public void VersionAsync() {
            this.InvokeAsync("Version", new object[0], this.OnVersionOperationCompleted, null);
        }
        
        private void OnVersionOperationCompleted(object arg) {
            if ((this.VersionCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.VersionCompleted(this, new VersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public event GetRootPathCompletedEventHandler GetRootPathCompleted;
        
        [SoapDocumentMethodAttribute("http://tempuri.org/GetRootPath")]
        public string GetRootPath() {
            object[] results = this.Invoke("GetRootPath", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetRootPathAsync() {
            this.InvokeAsync("GetRootPath", new object[0], this.OnGetRootPathOperationCompleted, null);
        }
        
        private void OnGetRootPathOperationCompleted(object arg) {
            if ((this.GetRootPathCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetRootPathCompleted(this, new GetRootPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public event GetControlFileCompletedEventHandler GetControlFileCompleted;
        
        [SoapDocumentMethodAttribute("http://tempuri.org/GetControlFile")]
        public string GetControlFile(string host, string clientversion) {
            object[] results = this.Invoke("GetControlFile", new object[] {host, clientversion});
            return ((string)(results[0]));
        }
        
        public void GetControlFileAsync(string host, string clientversion) {
            this.InvokeAsync("GetControlFile", new object[] {host, clientversion}, this.OnGetControlFileOperationCompleted, null);
        }
        
        private void OnGetControlFileOperationCompleted(object arg) {
            if ((this.GetControlFileCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetControlFileCompleted(this, new GetControlFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public event WriteHostDataCompletedEventHandler WriteHostDataCompleted;
        
        [SoapDocumentMethodAttribute("http://tempuri.org/WriteHostData")]
        public bool WriteHostData(string host, string dataname, string data) {
            object[] results = this.Invoke("WriteHostData", new object[] {host, dataname, data});
            return ((bool)(results[0]));
        }
        
        public void WriteHostDataAsync(string host, string dataname, string data) {
            this.InvokeAsync("WriteHostData", new object[] {host, dataname, data}, this.OnWriteHostDataOperationCompleted, null);
        }
        
        private void OnWriteHostDataOperationCompleted(object arg) {
            if ((this.WriteHostDataCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.WriteHostDataCompleted(this, new WriteHostDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public event ReadHostDataCompletedEventHandler ReadHostDataCompleted;
        
        [SoapDocumentMethodAttribute("http://tempuri.org/ReadHostData")]
        public string ReadHostData(string host, string dataname) {
            object[] results = this.Invoke("ReadHostData", new object[] {host, dataname});
            return ((string)(results[0]));
        }
        
        public void ReadHostDataAsync(string host, string dataname) {
            this.InvokeAsync("ReadHostData", new object[] {host, dataname}, this.OnReadHostDataOperationCompleted, null);
        }
        
        private void OnReadHostDataOperationCompleted(object arg) {
            if ((this.ReadHostDataCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ReadHostDataCompleted(this, new ReadHostDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    public partial class VersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class GetRootPathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRootPathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class GetControlFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetControlFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class WriteHostDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WriteHostDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class ReadHostDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ReadHostDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
