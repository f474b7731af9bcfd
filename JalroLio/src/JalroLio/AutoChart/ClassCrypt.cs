namespace JalroLio.AutoChart {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ClassCrypt {
        
        private string errorMsgField;

        private bool bRegisteredField;

        private System.DateTime dDemoDate1Field;

        private System.DateTime dDemoDate2Field;
        
        private string sLicensedCompanyField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ErrorMsg {
            get {
                return this.errorMsgField;
            }
            set {
                this.errorMsgField = value;
            }
        }
        
        public bool bRegistered {
            get {
                return this.bRegisteredField;
            }
            set {
                this.bRegisteredField = value;
            }
        }
        
        public System.DateTime dDemoDate1 {
            get {
                return this.dDemoDate1Field;
            }
            set {
                this.dDemoDate1Field = value;
            }
        }
        
        public System.DateTime dDemoDate2 {
            get {
                return this.dDemoDate2Field;
            }
            set {
                this.dDemoDate2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sLicensedCompany {
            get {
                return this.sLicensedCompanyField;
            }
            set {
                this.sLicensedCompanyField = value;
            }
        }
    }
}
