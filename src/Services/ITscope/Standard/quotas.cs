#pragma warning disable 1591

namespace BradaVex.Services.ITscope.Standard {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class quotas {
        
        private quotasQuota[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("quota", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public quotasQuota[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    /// <summary>
    /// One quota: the product it counts for, and the remaining value as the element's text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class quotasQuota {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string productName { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
}

#pragma warning restore 1591
