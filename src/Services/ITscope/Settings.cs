using System;

namespace BradaVex.Services.ITscope
{
    public class Settings
    {
        public const string AccountId = "YOUR_ACCOUNT_ID";

        public string ApiKey { get; set; }

        public string MandantId { get; set; }

        public string IceCatBaseUrl { get; set; }

        public string IceCatUser { get; set; }

        public string IceCatPassword { get; set; }

        public bool IsIceCatEnabled { get; set; }

        public string BaseUrl { get; set; } = "https://api.itscope.com/2.0/";
    }
}

namespace BradaVex.Services.ITscope.Standard
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class products
    {

        private product[] productField;

        private logEntry[] logField;

        [System.Xml.Serialization.XmlElementAttribute("product", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Type=typeof(product))]
        public product[] product
        {
            get
            {
                return this.productField;
            }
            set
            {
                this.productField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("log", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public logEntry[] log
        {
            get
            {
                return this.logField;
            }
            set
            {
                this.logField = value;
            }
        }
    }
}
