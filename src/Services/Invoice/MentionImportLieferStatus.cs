namespace BradaVex.Services.Invoice {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class MentionImportLieferStatus
    {

        private string bsbeltypField;

        private string bsbelnrField;

        private MentionImportLieferStatusPaket[] paketField;

        private MentionImportLieferStatusXxBelPos[] xxBelPosField;

        private MentionImportLieferStatusXxSerNr[] xxSerNrField;

        private string ekVkField;

        private string lieferStatusField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bsbeltyp
        {
            get
            {
                return this.bsbeltypField;
            }
            set
            {
                this.bsbeltypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bsbelnr
        {
            get
            {
                return this.bsbelnrField;
            }
            set
            {
                this.bsbelnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("paket", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionImportLieferStatusPaket[] paket
        {
            get
            {
                return this.paketField;
            }
            set
            {
                this.paketField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("xxBelPos", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionImportLieferStatusXxBelPos[] xxBelPos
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
        [System.Xml.Serialization.XmlElementAttribute("xxSerNr", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionImportLieferStatusXxSerNr[] xxSerNr
        {
            get
            {
                return this.xxSerNrField;
            }
            set
            {
                this.xxSerNrField = value;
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
        public string LieferStatus
        {
            get
            {
                return this.lieferStatusField;
            }
            set
            {
                this.lieferStatusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class MentionImportLieferStatusXxBelPos
    {

        private string epposnrField;

        private string epvkpreisField;

        private string epstueckField;

        private string albestnrField;

        private string epanummerField;

        private string epherstnrField;

        private string epeancodeField;

        private string epbenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epposnr
        {
            get
            {
                return this.epposnrField;
            }
            set
            {
                this.epposnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epvkpreis
        {
            get
            {
                return this.epvkpreisField;
            }
            set
            {
                this.epvkpreisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epstueck
        {
            get
            {
                return this.epstueckField;
            }
            set
            {
                this.epstueckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string albestnr
        {
            get
            {
                return this.albestnrField;
            }
            set
            {
                this.albestnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epanummer
        {
            get
            {
                return this.epanummerField;
            }
            set
            {
                this.epanummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epherstnr
        {
            get
            {
                return this.epherstnrField;
            }
            set
            {
                this.epherstnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epeancode
        {
            get
            {
                return this.epeancodeField;
            }
            set
            {
                this.epeancodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epben
        {
            get
            {
                return this.epbenField;
            }
            set
            {
                this.epbenField = value;
            }
        }
    }

    /// <summary>A parcel of the delivery; its fields are not read here.</summary>
    public class MentionImportLieferStatusPaket
    {
    }

    /// <summary>A serial number of a delivered position, as in the inbound document.</summary>
    public class MentionImportLieferStatusXxSerNr : MentionImportBelegXxSerien
    {
    }
}
