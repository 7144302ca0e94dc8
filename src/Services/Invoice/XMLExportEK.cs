using System;
using System.Xml;
using System.Xml.Serialization;

namespace BradaVex.Services.Invoice
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class MentionExportBelegEK
    {

        private string embearbartField;

        private string emkundliefField;

        private string emstammnrField;

        private string embeltypField;

        private string embelnrField;

        private string emstatkzField;

        private string emubeltypField;

        private string emudatumField;

        private string emantwortField;

        private string embestnrField;

        private string embestdatField;

        private string lfkdnummerField;

        private string ememailField;

        private string lbbeakzField;

        private string emkundennrField;

        private string emvanummerField;

        private string emranummerField;

        private string xname1Field;

        private string xname2Field;

        private string xname3Field;

        private string xstrasseField;

        private string xlandkzField;

        private string xplzField;

        private string xortField;

        private string xlandField;

        private string xurlField;

        private string xpaname1Field;

        private string xpaname10Field;

        private string xpaname2Field;

        private string xpaname20Field;

        private string xpaname3Field;

        private string xpaname30Field;

        private string xtelefon1Field;

        private string xtelefon10Field;

        private string xtelefon2Field;

        private string xtelefon20Field;

        private string xemailField;

        private string xemail0Field;

        private string xfaxField;

        private string xfax0Field;

        private string xvilnField;

        private string xvname1Field;

        private string xvname2Field;

        private string xvname3Field;

        private string xvstrasseField;

        private string xvlandkzField;

        private string xvplzField;

        private string xvortField;

        private string xvlandField;

        private string xvurlField;

        private string ememkennField;

        private string emdatumField;

        private string emzeitField;

        private string emsupplnrField;

        private string emtextField;

        private string emzusatztField;

        private string emtextkundField;

        private string emwaehrungField;

        private string emvkpreisField;

        private string emversandField;

        private string emverpackField;

        private string emversichField;

        private string emmwstField;

        private string emzbnrField;

        private string emzbtextField;

        private string emzartField;

        private string emhinweisField;

        private string empreislimField;

        private string emtermlimField;

        private string ememautoField;

        private string emteilField;

        private string lfcoplfnrField;

        private MentionExportBelegEKXxBelPos[] xxBelPosField;

        private MentionExportBelegEKXxMandant[] xxMandantField;

        private MentionExportBelegEKXxAel[] xxAelField;

        private string ekVkField;

        private string auftragKzField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string embearbart
        {
            get
            {
                return this.embearbartField;
            }
            set
            {
                this.embearbartField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emkundlief
        {
            get
            {
                return this.emkundliefField;
            }
            set
            {
                this.emkundliefField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emstammnr
        {
            get
            {
                return this.emstammnrField;
            }
            set
            {
                this.emstammnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string embeltyp
        {
            get
            {
                return this.embeltypField;
            }
            set
            {
                this.embeltypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string embelnr
        {
            get
            {
                return this.embelnrField;
            }
            set
            {
                this.embelnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emstatkz
        {
            get
            {
                return this.emstatkzField;
            }
            set
            {
                this.emstatkzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emubeltyp
        {
            get
            {
                return this.emubeltypField;
            }
            set
            {
                this.emubeltypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emubelnr { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emudatum
        {
            get
            {
                return this.emudatumField;
            }
            set
            {
                this.emudatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emantwort
        {
            get
            {
                return this.emantwortField;
            }
            set
            {
                this.emantwortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string embestnr
        {
            get
            {
                return this.embestnrField;
            }
            set
            {
                this.embestnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string embestdat
        {
            get
            {
                return this.embestdatField;
            }
            set
            {
                this.embestdatField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lfkdnummer
        {
            get
            {
                return this.lfkdnummerField;
            }
            set
            {
                this.lfkdnummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ememail
        {
            get
            {
                return this.ememailField;
            }
            set
            {
                this.ememailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lbbeakz
        {
            get
            {
                return this.lbbeakzField;
            }
            set
            {
                this.lbbeakzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emkundennr
        {
            get
            {
                return this.emkundennrField;
            }
            set
            {
                this.emkundennrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emvanummer
        {
            get
            {
                return this.emvanummerField;
            }
            set
            {
                this.emvanummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emranummer
        {
            get
            {
                return this.emranummerField;
            }
            set
            {
                this.emranummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xiln { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xname1
        {
            get
            {
                return this.xname1Field;
            }
            set
            {
                this.xname1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xname2
        {
            get
            {
                return this.xname2Field;
            }
            set
            {
                this.xname2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xname3
        {
            get
            {
                return this.xname3Field;
            }
            set
            {
                this.xname3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xstrasse
        {
            get
            {
                return this.xstrasseField;
            }
            set
            {
                this.xstrasseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xlandkz
        {
            get
            {
                return this.xlandkzField;
            }
            set
            {
                this.xlandkzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xplz
        {
            get
            {
                return this.xplzField;
            }
            set
            {
                this.xplzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xort
        {
            get
            {
                return this.xortField;
            }
            set
            {
                this.xortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xland
        {
            get
            {
                return this.xlandField;
            }
            set
            {
                this.xlandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xurl
        {
            get
            {
                return this.xurlField;
            }
            set
            {
                this.xurlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xpaname1
        {
            get
            {
                return this.xpaname1Field;
            }
            set
            {
                this.xpaname1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xpaname10
        {
            get
            {
                return this.xpaname10Field;
            }
            set
            {
                this.xpaname10Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xpaname2
        {
            get
            {
                return this.xpaname2Field;
            }
            set
            {
                this.xpaname2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xpaname20
        {
            get
            {
                return this.xpaname20Field;
            }
            set
            {
                this.xpaname20Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xpaname3
        {
            get
            {
                return this.xpaname3Field;
            }
            set
            {
                this.xpaname3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xpaname30
        {
            get
            {
                return this.xpaname30Field;
            }
            set
            {
                this.xpaname30Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xtelefon1
        {
            get
            {
                return this.xtelefon1Field;
            }
            set
            {
                this.xtelefon1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xtelefon10
        {
            get
            {
                return this.xtelefon10Field;
            }
            set
            {
                this.xtelefon10Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xtelefon2
        {
            get
            {
                return this.xtelefon2Field;
            }
            set
            {
                this.xtelefon2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xtelefon20
        {
            get
            {
                return this.xtelefon20Field;
            }
            set
            {
                this.xtelefon20Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xemail
        {
            get
            {
                return this.xemailField;
            }
            set
            {
                this.xemailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xemail0
        {
            get
            {
                return this.xemail0Field;
            }
            set
            {
                this.xemail0Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xfax
        {
            get
            {
                return this.xfaxField;
            }
            set
            {
                this.xfaxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xfax0
        {
            get
            {
                return this.xfax0Field;
            }
            set
            {
                this.xfax0Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xviln
        {
            get
            {
                return this.xvilnField;
            }
            set
            {
                this.xvilnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvname1
        {
            get
            {
                return this.xvname1Field;
            }
            set
            {
                this.xvname1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvname2
        {
            get
            {
                return this.xvname2Field;
            }
            set
            {
                this.xvname2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvname3
        {
            get
            {
                return this.xvname3Field;
            }
            set
            {
                this.xvname3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvstrasse
        {
            get
            {
                return this.xvstrasseField;
            }
            set
            {
                this.xvstrasseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvlandkz
        {
            get
            {
                return this.xvlandkzField;
            }
            set
            {
                this.xvlandkzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvplz
        {
            get
            {
                return this.xvplzField;
            }
            set
            {
                this.xvplzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvort
        {
            get
            {
                return this.xvortField;
            }
            set
            {
                this.xvortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvland
        {
            get
            {
                return this.xvlandField;
            }
            set
            {
                this.xvlandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvurl
        {
            get
            {
                return this.xvurlField;
            }
            set
            {
                this.xvurlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ememkenn
        {
            get
            {
                return this.ememkennField;
            }
            set
            {
                this.ememkennField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emdatum
        {
            get
            {
                return this.emdatumField;
            }
            set
            {
                this.emdatumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emzeit
        {
            get
            {
                return this.emzeitField;
            }
            set
            {
                this.emzeitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emsupplnr
        {
            get
            {
                return this.emsupplnrField;
            }
            set
            {
                this.emsupplnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emtext
        {
            get
            {
                return this.emtextField;
            }
            set
            {
                this.emtextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emzusatzt
        {
            get
            {
                return this.emzusatztField;
            }
            set
            {
                this.emzusatztField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emtextkund
        {
            get
            {
                return this.emtextkundField;
            }
            set
            {
                this.emtextkundField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emwaehrung
        {
            get
            {
                return this.emwaehrungField;
            }
            set
            {
                this.emwaehrungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emvkpreis
        {
            get
            {
                return this.emvkpreisField;
            }
            set
            {
                this.emvkpreisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emversand
        {
            get
            {
                return this.emversandField;
            }
            set
            {
                this.emversandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emverpack
        {
            get
            {
                return this.emverpackField;
            }
            set
            {
                this.emverpackField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emversich
        {
            get
            {
                return this.emversichField;
            }
            set
            {
                this.emversichField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emmwst
        {
            get
            {
                return this.emmwstField;
            }
            set
            {
                this.emmwstField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emzbnr
        {
            get
            {
                return this.emzbnrField;
            }
            set
            {
                this.emzbnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emzbtext
        {
            get
            {
                return this.emzbtextField;
            }
            set
            {
                this.emzbtextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emzart
        {
            get
            {
                return this.emzartField;
            }
            set
            {
                this.emzartField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emhinweis
        {
            get
            {
                return this.emhinweisField;
            }
            set
            {
                this.emhinweisField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string empreislim
        {
            get
            {
                return this.empreislimField;
            }
            set
            {
                this.empreislimField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emtermlim
        {
            get
            {
                return this.emtermlimField;
            }
            set
            {
                this.emtermlimField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ememauto
        {
            get
            {
                return this.ememautoField;
            }
            set
            {
                this.ememautoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emteil
        {
            get
            {
                return this.emteilField;
            }
            set
            {
                this.emteilField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lfcoplfnr
        {
            get
            {
                return this.lfcoplfnrField;
            }
            set
            {
                this.lfcoplfnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("xxBelPos",Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionExportBelegEKXxBelPos[] xxBelPos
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
        [System.Xml.Serialization.XmlElementAttribute("xxMandant", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionExportBelegEKXxMandant[] xxMandant
        {
            get
            {
                return this.xxMandantField;
            }
            set
            {
                this.xxMandantField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("xxAel",Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionExportBelegEKXxAel[] xxAel
        {
            get
            {
                return this.xxAelField;
            }
            set
            {
                this.xxAelField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class MentionExportBelegEKXxBelPos
    {

        private string epposnrField;

        private string epvkpreisField;

        private string epstueckField;

        private string epterminField;

        private string epgrundField;

        private string epptextField;

        private string lpkdbelnrField;

        private string lpkdbeltypField;

        private string lpkdbelmanField;

        private string lpkdnummerField;

        private string epalternField;

        private string eptypField;

        private string albestnrField;

        private string epanummerField;

        private string epherstnrField;

        private string epeancodeField;

        private string arebisbnField;

        private string epbanummerField;

        private string epbenField;

        private string eperwbenField;

        private string epherstnamField;

        private string epuneceField;

        private string esposnrField;

        private string essernrField;

        private string ardimlField;

        private string ardimwField;

        private string ardimhField;

        private string arvolumField;

        private string argewichtField;

        private string xkdbestnrField;

        private string eprabattbField;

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
        public string eptermin
        {
            get
            {
                return this.epterminField;
            }
            set
            {
                this.epterminField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epgrund
        {
            get
            {
                return this.epgrundField;
            }
            set
            {
                this.epgrundField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epptext
        {
            get
            {
                return this.epptextField;
            }
            set
            {
                this.epptextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lpkdbelnr
        {
            get
            {
                return this.lpkdbelnrField;
            }
            set
            {
                this.lpkdbelnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lpkdbeltyp
        {
            get
            {
                return this.lpkdbeltypField;
            }
            set
            {
                this.lpkdbeltypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lpkdbelman
        {
            get
            {
                return this.lpkdbelmanField;
            }
            set
            {
                this.lpkdbelmanField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lpkdnummer
        {
            get
            {
                return this.lpkdnummerField;
            }
            set
            {
                this.lpkdnummerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epaltern
        {
            get
            {
                return this.epalternField;
            }
            set
            {
                this.epalternField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eptyp
        {
            get
            {
                return this.eptypField;
            }
            set
            {
                this.eptypField = value;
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
        public string arebisbn
        {
            get
            {
                return this.arebisbnField;
            }
            set
            {
                this.arebisbnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epbanummer
        {
            get
            {
                return this.epbanummerField;
            }
            set
            {
                this.epbanummerField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eperwben
        {
            get
            {
                return this.eperwbenField;
            }
            set
            {
                this.eperwbenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epherstnam
        {
            get
            {
                return this.epherstnamField;
            }
            set
            {
                this.epherstnamField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epunece
        {
            get
            {
                return this.epuneceField;
            }
            set
            {
                this.epuneceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esposnr
        {
            get
            {
                return this.esposnrField;
            }
            set
            {
                this.esposnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string essernr
        {
            get
            {
                return this.essernrField;
            }
            set
            {
                this.essernrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardiml
        {
            get
            {
                return this.ardimlField;
            }
            set
            {
                this.ardimlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardimw
        {
            get
            {
                return this.ardimwField;
            }
            set
            {
                this.ardimwField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardimh
        {
            get
            {
                return this.ardimhField;
            }
            set
            {
                this.ardimhField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvolum
        {
            get
            {
                return this.arvolumField;
            }
            set
            {
                this.arvolumField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argewicht
        {
            get
            {
                return this.argewichtField;
            }
            set
            {
                this.argewichtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xkdbestnr
        {
            get
            {
                return this.xkdbestnrField;
            }
            set
            {
                this.xkdbestnrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eprabattb
        {
            get
            {
                return this.eprabattbField;
            }
            set
            {
                this.eprabattbField = value;
            }
        }
    }
}
