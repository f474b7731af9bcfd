/*
 * Wraps four SOAP operations. Each call goes through the base class's Invoke with the operation
 * name and an argument array, and the reply comes back as an object array whose slots are cast to
 * the declared types. Slots are read in the order the method's ref and out parameters are
 * declared. The two status operations return a bool together with a second flag that says whether
 * the reply carried that bool at all.
 */
namespace JalroLio.localhost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using System.Xml.Serialization;
    using JalroLio.AutoChart;
    
    /// <summary>
    /// Web service client of the FlexReport Chart Service (contract IMyService at http://tempuri.org/,
    /// SOAP 1.1 document/literal), holding the operations the configurator calls. A bool result comes
    /// back as the value and its "specified" flag.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IMyService", Namespace="http://tempuri.org/")]
    public class MyService : SoapHttpClientProtocol {
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IMyService/GetClassCrypt", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute(IsNullable=true)]
        public ClassCrypt GetClassCrypt() {
            // No arguments are sent. Slot 0 holds the deserialized ClassCrypt, which can be null
            // because the element is marked nullable.
            object[] results = this.Invoke("GetClassCrypt", new object[0]);
            return ((ClassCrypt)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IMyService/testcontract", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute(IsNullable=true)]
        public string testcontract() {
            object[] results = this.Invoke("testcontract", new object[0]);
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IMyService/CheckAccessDBSize", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void CheckAccessDBSize([XmlElementAttribute(IsNullable=true)] ref string Result, out bool CheckAccessDBSizeResult, [XmlIgnoreAttribute()] out bool CheckAccessDBSizeResultSpecified) {
            // Result is sent as the only argument and is also read back from slot 0, so the
            // service can replace the string the caller passed in.
            object[] results = this.Invoke("CheckAccessDBSize", new object[] {
                        Result});
            Result = ((string)(results[0]));
            CheckAccessDBSizeResult = ((bool)(results[1]));
            // The Specified flag is false when the reply left the bool out. The bool then holds
            // its default, false, so the flag has to be read first to tell "false" from "absent".
            CheckAccessDBSizeResultSpecified = ((bool)(results[2]));
        }
        
        [SoapDocumentMethodAttribute("http://tempuri.org/IMyService/CheckSamplingProgress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void CheckSamplingProgress(out bool CheckSamplingProgressResult, [XmlIgnoreAttribute()] out bool CheckSamplingProgressResultSpecified) {
            // This follows the same pattern with no input: slot 0 is the value and slot 1 is its
            // presence flag.
            object[] results = this.Invoke("CheckSamplingProgress", new object[0]);
            CheckSamplingProgressResult = ((bool)(results[0]));
            CheckSamplingProgressResultSpecified = ((bool)(results[1]));
        }
    }
}
