namespace BradaVex.Services.Invoice {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MentionExportBelegEKXxMandant {
        
        private string adnummerField;
        
        private string adbnummerField;
        
        private string adanummerField;
        
        private string adname1Field;
        
        private string adname2Field;
        
        private string adname3Field;
        
        private string adstrasseField;
        
        private string adlandkzField;
        
        private string adplzField;
        
        private string adortField;
        
        private string adlandField;
        
        private string adeingabeField;
        
        private string adurlField;
        
        private string adfaxmailField;
        
        private string admailField;
        
        private string adwsnameField;
        
        private string adwszeitField;
        
        private string wslockField;
        
        private string adgueltigField;
        
        private string adilnField;
        
        private string adgeocityField;
        
        private string adgeoareaField;
        
        private string adfremdidField;
        
        private string updtimeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adnummer {
            get {
                return this.adnummerField;
            }
            set {
                this.adnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adbnummer {
            get {
                return this.adbnummerField;
            }
            set {
                this.adbnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adanummer {
            get {
                return this.adanummerField;
            }
            set {
                this.adanummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adname1 {
            get {
                return this.adname1Field;
            }
            set {
                this.adname1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adname2 {
            get {
                return this.adname2Field;
            }
            set {
                this.adname2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adname3 {
            get {
                return this.adname3Field;
            }
            set {
                this.adname3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adstrasse {
            get {
                return this.adstrasseField;
            }
            set {
                this.adstrasseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adlandkz {
            get {
                return this.adlandkzField;
            }
            set {
                this.adlandkzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adplz {
            get {
                return this.adplzField;
            }
            set {
                this.adplzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adort {
            get {
                return this.adortField;
            }
            set {
                this.adortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adland {
            get {
                return this.adlandField;
            }
            set {
                this.adlandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adeingabe {
            get {
                return this.adeingabeField;
            }
            set {
                this.adeingabeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adurl {
            get {
                return this.adurlField;
            }
            set {
                this.adurlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adfaxmail {
            get {
                return this.adfaxmailField;
            }
            set {
                this.adfaxmailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string admail {
            get {
                return this.admailField;
            }
            set {
                this.admailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adwsname {
            get {
                return this.adwsnameField;
            }
            set {
                this.adwsnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adwszeit {
            get {
                return this.adwszeitField;
            }
            set {
                this.adwszeitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wslock {
            get {
                return this.wslockField;
            }
            set {
                this.wslockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adgueltig {
            get {
                return this.adgueltigField;
            }
            set {
                this.adgueltigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adiln {
            get {
                return this.adilnField;
            }
            set {
                this.adilnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adgeocity {
            get {
                return this.adgeocityField;
            }
            set {
                this.adgeocityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adgeoarea {
            get {
                return this.adgeoareaField;
            }
            set {
                this.adgeoareaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adfremdid {
            get {
                return this.adfremdidField;
            }
            set {
                this.adfremdidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string updtime {
            get {
                return this.updtimeField;
            }
            set {
                this.updtimeField = value;
            }
        }
    }
}
