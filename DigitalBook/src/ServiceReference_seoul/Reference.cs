namespace DigitalBook.ServiceReference_seoul {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="ServiceReference_seoul.TextBookServiceSoap")]
    public interface TextBookServiceSoap {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TextBookServiceSoapClient : System.ServiceModel.ClientBase<TextBookServiceSoap>, TextBookServiceSoap {
        
        public TextBookServiceSoapClient() {
        }
    }
}
