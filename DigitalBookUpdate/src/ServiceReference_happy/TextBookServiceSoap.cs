namespace DigitalBookUpdate.ServiceReference_happy {
    
    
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
    }
}
