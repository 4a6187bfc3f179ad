namespace DigitalBook.ServiceReference_happy {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="ServiceReference_happy.TextBookServiceSoap")]
    public interface TextBookServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTextbookPermissionCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GetTextbookPermissionCheck(string userId, string bookCode, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTextbookYear", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetTextbookYear(string bookcode, string key);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetTextbookVer", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string GetTextbookVer(string bookcode, string key);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTextbookName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetTextbookName(string bookcode, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTextbookList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetTextbookList(string userId, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMetaData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetMetaData(string userId, string bookCode, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetMetaData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SetMetaData(string userId, string bookCode, string metaData, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetInStudy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SetInStudy(string bookCode, string userId, int pageNum, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetUpStudy", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SetUpStudy(string bookCode, string userId, int pageNum, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetQuiz", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SetQuiz(string bookCode, string userId, int pageNum, int quizNum, System.DateTime testTime, char result, string answer, string key);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTestSetupVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetTestSetupVersion(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTestUpdateFiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetTestUpdateFiles(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServiceSetupVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetServiceSetupVersion(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServiceUpdateFiles", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetServiceUpdateFiles(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWebLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetWebLink(string userId, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetWebLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetWebLink(string userId, string name, string url, string desc, System.DateTime date, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DelWebLink", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool DelWebLink(string userId, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetClass", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetClass(string userId, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStudent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetStudent(string userId, string sel_class, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetJoinCompany", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetJoinCompany(string userId, string key);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TextBookServiceSoapClient : System.ServiceModel.ClientBase<TextBookServiceSoap>, TextBookServiceSoap {
        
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

        public string GetTextbookVer(string bookcode, string key)
        {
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
        
        public bool DelWebLink(string userId, string key) {
            return base.Channel.DelWebLink(userId, key);
        }
        
        public System.Data.DataSet GetClass(string userId, string key) {
            return base.Channel.GetClass(userId, key);
        }
        
        public System.Data.DataSet GetStudent(string userId, string sel_class, string key) {
            return base.Channel.GetStudent(userId, sel_class, key);
        }
        
        public string GetJoinCompany(string userId, string key) {
            return base.Channel.GetJoinCompany(userId, key);
        }
    }
}
