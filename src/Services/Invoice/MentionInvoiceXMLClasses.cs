namespace BradaVex.Services.Invoice {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class RalriVoAutoMailRowAmRow {
        
        private string tmsatzidField;
        
        private string tmmankeyField;
        
        private string tmemailField;
        
        private string tmsendenField;
        
        private string tmbezField;
        
        private string tminfoidnrField;
        
        private string tmwocheField;
        
        private string tmzeit1Field;
        
        private string tmzeit2Field;
        
        private string tmzeit3Field;
        
        private string tmzeit4Field;
        
        private string tmzeit5Field;
        
        private string tmbetreffField;
        
        private string tmtextkzField;
        
        private string tmdatei1Field;
        
        private string tmdatei2Field;
        
        private string tmdatei3Field;
        
        private string tmmitbelegField;
        
        private string tmnureinField;
        
        private string tmintervalField;
        
        private string tmxmlinternField;
        
        private string tmxmltypField;
        
        private string tmadrausField;
        
        private string tmadradresseField;
        
        private string tmadrfunkField;
        
        private string tmsprachautoField;
        
        private string tmnurlsField;
        
        private string tmxmlgrupField;
        
        private string tmnursnxlsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmsatzid {
            get {
                return this.tmsatzidField;
            }
            set {
                this.tmsatzidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmmankey {
            get {
                return this.tmmankeyField;
            }
            set {
                this.tmmankeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmemail {
            get {
                return this.tmemailField;
            }
            set {
                this.tmemailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmsenden {
            get {
                return this.tmsendenField;
            }
            set {
                this.tmsendenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmbez {
            get {
                return this.tmbezField;
            }
            set {
                this.tmbezField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tminfoidnr {
            get {
                return this.tminfoidnrField;
            }
            set {
                this.tminfoidnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmwoche {
            get {
                return this.tmwocheField;
            }
            set {
                this.tmwocheField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmzeit1 {
            get {
                return this.tmzeit1Field;
            }
            set {
                this.tmzeit1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmzeit2 {
            get {
                return this.tmzeit2Field;
            }
            set {
                this.tmzeit2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmzeit3 {
            get {
                return this.tmzeit3Field;
            }
            set {
                this.tmzeit3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmzeit4 {
            get {
                return this.tmzeit4Field;
            }
            set {
                this.tmzeit4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmzeit5 {
            get {
                return this.tmzeit5Field;
            }
            set {
                this.tmzeit5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmbetreff {
            get {
                return this.tmbetreffField;
            }
            set {
                this.tmbetreffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmtextkz {
            get {
                return this.tmtextkzField;
            }
            set {
                this.tmtextkzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmdatei1 {
            get {
                return this.tmdatei1Field;
            }
            set {
                this.tmdatei1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmdatei2 {
            get {
                return this.tmdatei2Field;
            }
            set {
                this.tmdatei2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmdatei3 {
            get {
                return this.tmdatei3Field;
            }
            set {
                this.tmdatei3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmmitbeleg {
            get {
                return this.tmmitbelegField;
            }
            set {
                this.tmmitbelegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmnurein {
            get {
                return this.tmnureinField;
            }
            set {
                this.tmnureinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tminterval {
            get {
                return this.tmintervalField;
            }
            set {
                this.tmintervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmxmlintern {
            get {
                return this.tmxmlinternField;
            }
            set {
                this.tmxmlinternField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmxmltyp {
            get {
                return this.tmxmltypField;
            }
            set {
                this.tmxmltypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmadraus {
            get {
                return this.tmadrausField;
            }
            set {
                this.tmadrausField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmadradresse {
            get {
                return this.tmadradresseField;
            }
            set {
                this.tmadradresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmadrfunk {
            get {
                return this.tmadrfunkField;
            }
            set {
                this.tmadrfunkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmsprachauto {
            get {
                return this.tmsprachautoField;
            }
            set {
                this.tmsprachautoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmnurls {
            get {
                return this.tmnurlsField;
            }
            set {
                this.tmnurlsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmxmlgrup {
            get {
                return this.tmxmlgrupField;
            }
            set {
                this.tmxmlgrupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tmnursnxls {
            get {
                return this.tmnursnxlsField;
            }
            set {
                this.tmnursnxlsField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RalriVoTmpMailTxt {
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cBetreff { get; set; }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cTextEmail { get; set; }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MentionImportBeleg {
        
        private string emstammnrField;
        
        private string embeltypField;
        
        private string embelnrField;
        
        private string emubeltypField;
        
        private string emubelnrField;
        
        private string lrbelegnrField;
        
        private string lrdatumField;
        
        private string xvname1Field;
        
        private string lblsnrField;
        
        private string xvname2Field;
        
        private string xvname3Field;
        
        private string xvstrasseField;
        
        private string xvlandkzField;
        
        private string xvplzField;
        
        private string xvortField;
        
        private string xvlandField;
        
        private string emdatumField;
        
        private string emzeitField;
        
        private string emwaehrungField;
        
        private string emvkpreisField;
        
        private string embruttoField;
        
        private string emnettoField;
        
        private string emversandField;
        
        private string emverpackField;
        
        private string emversichField;
        
        private string emmautField;
        
        private string emumweltField;
        
        private string emmwstField;
        
        private string emzusatztField;
        
        private MentionImportBelegXxmwstXxsatz[] xxmwstField;
        
        private MentionImportBelegXxBelPos[] xxBelPosField;
        
        private MentionImportBelegXxSerien[] xxSerienField;
        
        private MentionImportBelegXxUpsDat[] xxUpsDatField;
        
        private string ekVkField;

        private string auftragKzField;

        private string formatField;

        private string auftrag2Field;

        private string uBelPruefField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emstammnr {
            get {
                return this.emstammnrField;
            }
            set {
                this.emstammnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string embeltyp {
            get {
                return this.embeltypField;
            }
            set {
                this.embeltypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string embelnr {
            get {
                return this.embelnrField;
            }
            set {
                this.embelnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emubeltyp {
            get {
                return this.emubeltypField;
            }
            set {
                this.emubeltypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emubelnr {
            get {
                return this.emubelnrField;
            }
            set {
                this.emubelnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lrbelegnr {
            get {
                return this.lrbelegnrField;
            }
            set {
                this.lrbelegnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lrdatum {
            get {
                return this.lrdatumField;
            }
            set {
                this.lrdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvname1 {
            get {
                return this.xvname1Field;
            }
            set {
                this.xvname1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lblsnr {
            get {
                return this.lblsnrField;
            }
            set {
                this.lblsnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvname2 {
            get {
                return this.xvname2Field;
            }
            set {
                this.xvname2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvname3 {
            get {
                return this.xvname3Field;
            }
            set {
                this.xvname3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvstrasse {
            get {
                return this.xvstrasseField;
            }
            set {
                this.xvstrasseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvlandkz {
            get {
                return this.xvlandkzField;
            }
            set {
                this.xvlandkzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvplz {
            get {
                return this.xvplzField;
            }
            set {
                this.xvplzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvort {
            get {
                return this.xvortField;
            }
            set {
                this.xvortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string xvland {
            get {
                return this.xvlandField;
            }
            set {
                this.xvlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emdatum {
            get {
                return this.emdatumField;
            }
            set {
                this.emdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emzeit {
            get {
                return this.emzeitField;
            }
            set {
                this.emzeitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emwaehrung {
            get {
                return this.emwaehrungField;
            }
            set {
                this.emwaehrungField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emvkpreis {
            get {
                return this.emvkpreisField;
            }
            set {
                this.emvkpreisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string embrutto {
            get {
                return this.embruttoField;
            }
            set {
                this.embruttoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emnetto {
            get {
                return this.emnettoField;
            }
            set {
                this.emnettoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emversand {
            get {
                return this.emversandField;
            }
            set {
                this.emversandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emverpack {
            get {
                return this.emverpackField;
            }
            set {
                this.emverpackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emversich {
            get {
                return this.emversichField;
            }
            set {
                this.emversichField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emmaut {
            get {
                return this.emmautField;
            }
            set {
                this.emmautField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emumwelt {
            get {
                return this.emumweltField;
            }
            set {
                this.emumweltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emmwst {
            get {
                return this.emmwstField;
            }
            set {
                this.emmwstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emzusatzt {
            get {
                return this.emzusatztField;
            }
            set {
                this.emzusatztField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("xxsatz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public MentionImportBelegXxmwstXxsatz[] xxmwst {
            get {
                return this.xxmwstField;
            }
            set {
                this.xxmwstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("xxBelPos", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionImportBelegXxBelPos[] xxBelPos {
            get {
                return this.xxBelPosField;
            }
            set {
                this.xxBelPosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("xxSerien", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionImportBelegXxSerien[] xxSerien {
            get {
                return this.xxSerienField;
            }
            set {
                this.xxSerienField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("xxUpsDat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public MentionImportBelegXxUpsDat[] xxUpsDat {
            get {
                return this.xxUpsDatField;
            }
            set {
                this.xxUpsDatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EkVk {
            get {
                return this.ekVkField;
            }
            set {
                this.ekVkField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AuftragKz {
            get {
                return this.auftragKzField;
            }
            set {
                this.auftragKzField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Format
        {
            get
            {
                return this.formatField;
            }
            set
            {
                this.formatField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Auftrag2
        {
            get
            {
                return this.auftrag2Field;
            }
            set
            {
                this.auftrag2Field = value;
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UBelPruef
        {
            get
            {
                return this.uBelPruefField;
            }
            set
            {
                this.uBelPruefField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MentionImportBelegXxmwstXxsatz {
        
        private string exstsatzField;
        
        private string exvkpreisField;
        
        private string exmwstField;
        
        private string exversandField;
        
        private string exbruttoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exstsatz {
            get {
                return this.exstsatzField;
            }
            set {
                this.exstsatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exvkpreis {
            get {
                return this.exvkpreisField;
            }
            set {
                this.exvkpreisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exmwst {
            get {
                return this.exmwstField;
            }
            set {
                this.exmwstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exversand {
            get {
                return this.exversandField;
            }
            set {
                this.exversandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exbrutto {
            get {
                return this.exbruttoField;
            }
            set {
                this.exbruttoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MentionImportBelegXxBelPos {
        
        private string epposnrField;
        
        private string epvkpreisField;
        
        private string epstueckField;
        
        private string epstsatzField;
        
        private string albestnrField;
        
        private string epanummerField;
        
        private string epherstnrField;
        
        private string epeancodeField;
        
        private string epubelnrField;
        
        private string epuposnrField;

        private string arebisbnField;

        private string epbenField;
        
        private string epzusbenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epposnr {
            get {
                return this.epposnrField;
            }
            set {
                this.epposnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epvkpreis {
            get {
                return this.epvkpreisField;
            }
            set {
                this.epvkpreisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epstueck {
            get {
                return this.epstueckField;
            }
            set {
                this.epstueckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epstsatz {
            get {
                return this.epstsatzField;
            }
            set {
                this.epstsatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string albestnr {
            get {
                return this.albestnrField;
            }
            set {
                this.albestnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epanummer {
            get {
                return this.epanummerField;
            }
            set {
                this.epanummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epherstnr {
            get {
                return this.epherstnrField;
            }
            set {
                this.epherstnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epeancode {
            get {
                return this.epeancodeField;
            }
            set {
                this.epeancodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epubelnr {
            get {
                return this.epubelnrField;
            }
            set {
                this.epubelnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epuposnr {
            get {
                return this.epuposnrField;
            }
            set {
                this.epuposnrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebisbn {
            get {
                return this.arebisbnField;
            }
            set {
                this.arebisbnField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string epzusben {
            get {
                return this.epzusbenField;
            }
            set {
                this.epzusbenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MentionImportBelegXxSerien {
        
        private string esposnrField;
        
        private string essernrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esposnr {
            get {
                return this.esposnrField;
            }
            set {
                this.esposnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string essernr {
            get {
                return this.essernrField;
            }
            set {
                this.essernrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MentionImportBelegXxUpsDat {
        
        private string udpaketnrField;
        
        private string udcarrierField;
        
        private string udsvkennField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string udpaketnr {
            get {
                return this.udpaketnrField;
            }
            set {
                this.udpaketnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string udcarrier {
            get {
                return this.udcarrierField;
            }
            set {
                this.udcarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string udsvkenn {
            get {
                return this.udsvkennField;
            }
            set {
                this.udsvkennField = value;
            }
        }
    }
}
