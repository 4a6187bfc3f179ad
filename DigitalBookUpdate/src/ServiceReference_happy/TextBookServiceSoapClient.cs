namespace DigitalBookUpdate.ServiceReference_happy {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class TextBookServiceSoapClient : System.ServiceModel.ClientBase<TextBookServiceSoap>, TextBookServiceSoap {
        
        public TextBookServiceSoapClient() {
        }
        
        public TextBookServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TextBookServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TextBookServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TextBookServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool GetTextbookPermissionCheck(string userId, string bookCode, string key) {
            return base.Channel.GetTextbookPermissionCheck(userId, bookCode, key);
        }
        
        public string GetTextbookYear(string bookcode, string key) {
            return base.Channel.GetTextbookYear(bookcode, key);
        }
        
        public string GetTextbookVer(string bookcode, string key) {
            return base.Channel.GetTextbookVer(bookcode, key);
        }
        
        public string GetTextbookName(string bookcode, string key) {
            return base.Channel.GetTextbookName(bookcode, key);
        }
        
        public System.Data.DataSet GetTextbookList(string userId, string key) {
            return base.Channel.GetTextbookList(userId, key);
        }
        
        public string GetMetaData(string userId, string bookCode, string key) {
            return base.Channel.GetMetaData(userId, bookCode, key);
        }
        
        public int SetMetaData(string userId, string bookCode, string metaData, string key) {
            return base.Channel.SetMetaData(userId, bookCode, metaData, key);
        }
        
        public int SetInStudy(string bookCode, string userId, int pageNum, string key) {
            return base.Channel.SetInStudy(bookCode, userId, pageNum, key);
        }
        
        public int SetUpStudy(string bookCode, string userId, int pageNum, string key) {
            return base.Channel.SetUpStudy(bookCode, userId, pageNum, key);
        }
        
        public int SetQuiz(string bookCode, string userId, int pageNum, int quizNum, System.DateTime testTime, char result, string answer, string key) {
            return base.Channel.SetQuiz(bookCode, userId, pageNum, quizNum, testTime, result, answer, key);
        }
        
        public string GetTestSetupVersion(string key) {
            return base.Channel.GetTestSetupVersion(key);
        }
        
        public System.Data.DataSet GetTestUpdateFiles(string key) {
            return base.Channel.GetTestUpdateFiles(key);
        }
        
        public string GetServiceSetupVersion(string key) {
            return base.Channel.GetServiceSetupVersion(key);
        }
        
        public System.Data.DataSet GetServiceUpdateFiles(string key) {
            return base.Channel.GetServiceUpdateFiles(key);
        }
        
        public System.Data.DataSet GetWebLink(string userId, string key) {
            return base.Channel.GetWebLink(userId, key);
        }
        
        public bool SetWebLink(string userId, string name, string url, string desc, System.DateTime date, string key) {
            return base.Channel.SetWebLink(userId, name, url, desc, date, key);
        }
    }
}
