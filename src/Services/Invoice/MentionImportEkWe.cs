namespace BradaVex.Services.Invoice {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class MentionExportBelegEKXxAel
    {

        private string artypField;

        private string aranummerField;

        private string arbenField;

        private int armeField;

        private string areancodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string artyp
        {
            get
            {
                return this.artypField;
            }
            set
            {
                this.artypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aranummer
        {
            get
            {
                return this.aranummerField;
            }
            set
            {
                this.aranummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arben
        {
            get
            {
                return this.arbenField;
            }
            set
            {
                this.arbenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int arme
        {
            get
            {
                return this.armeField;
            }
            set
            {
                this.armeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string areancode
        {
            get
            {
                return this.areancodeField;
            }
            set
            {
                this.areancodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class MentionImportEkWe
    {

        private string lbbeltypField;

        private string lbbelnrField;

        private string lbliefnrField;

        private string lblsnrField;

        private string lbdatumField;

        private MentionImportEkWeXxBelPos[] xxBelPosField;

        private MentionImportEkWeXxArtikel[] xxArtikelField;

        private string ekVkField;

        private string auftragKzField;

        private string remoteStampField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lbbeltyp
        {
            get
            {
                return this.lbbeltypField;
            }
            set
            {
                this.lbbeltypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lbbelnr
        {
            get
            {
                return this.lbbelnrField;
            }
            set
            {
                this.lbbelnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lbliefnr
        {
            get
            {
                return this.lbliefnrField;
            }
            set
            {
                this.lbliefnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lblsnr
        {
            get
            {
                return this.lblsnrField;
            }
            set
            {
                this.lblsnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lbdatum
        {
            get
            {
                return this.lbdatumField;
            }
            set
            {
                this.lbdatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("xxBelPos", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionImportEkWeXxBelPos[] xxBelPos
        {
            get
            {
                return this.xxBelPosField;
            }
            set
            {
                this.xxBelPosField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("xxArtikel", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionImportEkWeXxArtikel[] xxArtikel
        {
            get
            {
                return this.xxArtikelField;
            }
            set
            {
                this.xxArtikelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EkVk
        {
            get
            {
                return this.ekVkField;
            }
            set
            {
                this.ekVkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AuftragKz
        {
            get
            {
                return this.auftragKzField;
            }
            set
            {
                this.auftragKzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RemoteStamp
        {
            get
            {
                return this.remoteStampField;
            }
            set
            {
                this.remoteStampField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class MentionImportEkWeXxBelPos
    {

        private string lpstueckField;

        private string aranummerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lpstueck
        {
            get
            {
                return this.lpstueckField;
            }
            set
            {
                this.lpstueckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aranummer
        {
            get
            {
                return this.aranummerField;
            }
            set
            {
                this.aranummerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class MentionImportEkWeXxArtikel
    {

        private string aranummerField;

        private string xBestandField;

        private string xHinweisField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aranummer
        {
            get
            {
                return this.aranummerField;
            }
            set
            {
                this.aranummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xBestand
        {
            get
            {
                return this.xBestandField;
            }
            set
            {
                this.xBestandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xHinweis
        {
            get
            {
                return this.xHinweisField;
            }
            set
            {
                this.xHinweisField = value;
            }
        }
    }
}
