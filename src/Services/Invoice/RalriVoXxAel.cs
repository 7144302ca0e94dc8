namespace BradaVex.Services.Invoice {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class RalriVoXxAel {
        
        private string artypField;
        
        private string aranummerField;
        
        private string arbenField;
        
        private string arsverkaufField;
        
        private string armeField;
        
        private string arpeField;
        
        private string ardezField;
        
        private string arprlistField;
        
        private string argewichtField;
        
        private string arekwerkField;
        
        private string areingabeField;
        
        private string arletztaenField;
        
        private string armwstsatzField;
        
        private string argruppeField;
        
        private string arsernrField;
        
        private string arkzselektField;
        
        private string ararchivField;
        
        private string arhinctrlField;
        
        private string arhinweis1Field;
        
        private string arhinweis2Field;
        
        private string argarkennField;
        
        private string argarmonField;
        
        private string arweetField;
        
        private string wslockField;
        
        private string arerwbenField;
        
        private string argesberField;
        
        private string arherstnrField;
        
        private string areanautoField;
        
        private string areancodeField;
        
        private string arwsnameField;
        
        private string arwszeitField;
        
        private string arleanzField;
        
        private string arlewerkField;
        
        private string arkodruckField;
        
        private string arkatbenField;
        
        private string arkaterwField;
        
        private string arnurkompField;
        
        private string arnaenderField;
        
        private string arerwbeditField;
        
        private string aridnrField;
        
        private string armankeyField;
        
        private string aralidnrField;
        
        private string arurlField;
        
        private string aroaktivField;
        
        private string arospecialField;
        
        private string arohnebestField;
        
        private string arlagwareField;
        
        private string ardurchlField;
        
        private string arminusField;
        
        private string artaragrField;
        
        private string arbemerk1Field;
        
        private string arbemerk2Field;
        
        private string arbemerk3Field;
        
        private string arintrastField;
        
        private string aroumsField;
        
        private string arohnekalkField;
        
        private string armontzeitField;
        
        private string armitugrField;
        
        private string arukompdrField;
        
        private string arnoaktivField;
        
        private string arkoaField;
        
        private string arkstField;
        
        private string arktrField;
        
        private string arkoaeField;
        
        private string arksteField;
        
        private string arktreField;
        
        private string arsperreField;
        
        private string arekodruckField;
        
        private string arenaenderField;
        
        private string aregruppeField;
        
        private string arkeinpackField;
        
        private string argematypField;
        
        private string argemawertField;
        
        private string arohneumbField;
        
        private string arkeinimpField;
        
        private string armangrupField;
        
        private string arkatbild1Field;
        
        private string arkatbild2Field;
        
        private string arkatbild3Field;
        
        private string arprodmField;
        
        private string areinkField;
        
        private string araenzeitField;
        
        private string arkeinversField;
        
        private string arkeinprovField;
        
        private string arpauschField;
        
        private string ardimlField;
        
        private string ardimwField;
        
        private string ardimhField;
        
        private string arvolumField;
        
        private string arautorisField;
        
        private string aronlsortField;
        
        private string aronlfsk18Field;
        
        private string aronllagerField;
        
        private string aronlshiptField;
        
        private string aronlshortField;
        
        private string aronlkeywoField;
        
        private string aronlmettiField;
        
        private string aronlmetdeField;
        
        private string aronlmetkyField;
        
        private string areargewField;
        
        private string ardummyField;
        
        private string arvkdezField;
        
        private string arlaufzeitField;
        
        private string arkeinkompField;
        
        private string arumbidnrField;
        
        private string updtimeField;
        
        private string aronlidField;
        
        private string arsernkField;
        
        private string arurlandField;
        
        private string arzub1Field;
        
        private string arzub2Field;
        
        private string arzub3Field;
        
        private string arbemerk4Field;
        
        private string arbeaeingField;
        
        private string arekdezField;
        
        private string archargenField;
        
        private string arkeinpwField;
        
        private string arkatalnrField;
        
        private string arelwegField;
        
        private string arzcodenrField;
        
        private string arvkpreis0Field;
        
        private string arkeinrabField;
        
        private string arkatbild4Field;
        
        private string arkatbild5Field;
        
        private string arkatbild6Field;
        
        private string arkatbild7Field;
        
        private string arkatbild8Field;
        
        private string arkatbild9Field;
        
        private string arkatbild10Field;
        
        private string arkeineanField;
        
        private string argrundkoefField;
        
        private string arpakindexField;
        
        private string arkompexpField;
        
        private string arkompstdField;
        
        private string arpckonfigField;
        
        private string arrsfehlcdField;
        
        private string armanautorField;
        
        private string arneosidField;
        
        private string aregisidField;
        
        private string armanetField;
        
        private string arwerbkostField;
        
        private string arergmonField;
        
        private string arergkennField;
        
        private string arlfgmonField;
        
        private string arlfgkennField;
        
        private string armarkerField;
        
        private string arohnebedField;
        
        private string arlogistField;
        
        private string arzollprozField;
        
        private string arnurinlField;
        
        private string aroefaufField;
        
        private string arekausvkField;
        
        private string arwaetdrField;
        
        private string arcopidField;
        
        private string arauftrbezField;
        
        private string argeraetField;
        
        private string arauslaufField;
        
        private string argemafreiField;
        
        private string armitarbField;
        
        private string arek2aenField;
        
        private string arfilialeField;
        
        private string aranzpackField;
        
        private string arprschildField;
        
        private string argrvkauskField;
        
        private string arasinField;
        
        private string armontfilField;
        
        private string aralidnronlField;
        
        private string arkeinmontField;
        
        private string argrvkfixField;
        
        private string arebebkat1Field;
        
        private string arebebkat2Field;
        
        private string arebshkat1Field;
        
        private string arebshkat2Field;
        
        private string arebauctField;
        
        private string arebduratField;
        
        private string arebitmcoField;
        
        private string arebbestField;
        
        private string arebpreisField;
        
        private string arebisbnField;
        
        private string arebupcField;
        
        private string arebvsartField;
        
        private string arebkeyf1Field;
        
        private string arebkeyf2Field;
        
        private string arebkeyf3Field;
        
        private string arebkeyf4Field;
        
        private string arebkeyf5Field;
        
        private string arebdescrField;
        
        private string arvshinwField;
        
        private string ardirautoField;
        
        private string arkeinkoopField;
        
        private string arebepidField;
        
        private string arebmaxitmField;
        
        private string arebretposField;
        
        private string arebretpolField;
        
        private string arauslagField;
        
        private string aralkennField;
        
        private string arebsubtField;
        
        private string arvkzuschlField;
        
        private string arzentupdField;
        
        private string arleasingField;
        
        private string argutschField;
        
        private string argsaccidField;
        
        private string arvarid1Field;
        
        private string arvaria1Field;
        
        private string arvarid2Field;
        
        private string arvaria2Field;
        
        private string ardrkommField;
        
        private string arhinaktivField;
        
        private string arhintypField;
        
        private string arnuronlineField;
        
        private string areekzField;
        
        private string arlagfilterField;
        
        private string arpfandidnrField;
        
        private string arherstnr1Field;
        
        private string areleliefField;
        
        private string armhdField;
        
        private string argemamandField;
        
        private string arsosrefidField;
        
        private string arkeinekversField;
        
        private string arlitbatField;
        
        private string arlopropField;
        
        private string arupdidnrField;
        
        private string arbildautoField;
        
        private string arebtitleField;
        
        private string arsammkontField;
        
        private string arveloidField;
        
        private string arprodsnrField;
        
        private string arfollidnrField;
        
        private string argeguklaField;
        
        private string argegugewField;
        
        private string arprlagerField;
        
        private string arintrastsField;
        
        private string areolkeinvkField;
        
        private string arktncodeField;
        
        private string armhdtagField;
        
        private string arvkkat3Field;
        
        private string arskuamField;
        
        private string arfnskuamField;
        
        private string arpackbundField;
        
        private string arextgutschField;
        
        private string argewpappeField;
        
        private string argewkunstField;
        
        private string argefgumauField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string artyp {
            get {
                return this.artypField;
            }
            set {
                this.artypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aranummer {
            get {
                return this.aranummerField;
            }
            set {
                this.aranummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arben {
            get {
                return this.arbenField;
            }
            set {
                this.arbenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arsverkauf {
            get {
                return this.arsverkaufField;
            }
            set {
                this.arsverkaufField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arme {
            get {
                return this.armeField;
            }
            set {
                this.armeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arpe {
            get {
                return this.arpeField;
            }
            set {
                this.arpeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardez {
            get {
                return this.ardezField;
            }
            set {
                this.ardezField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arprlist {
            get {
                return this.arprlistField;
            }
            set {
                this.arprlistField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argewicht {
            get {
                return this.argewichtField;
            }
            set {
                this.argewichtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arekwerk {
            get {
                return this.arekwerkField;
            }
            set {
                this.arekwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string areingabe {
            get {
                return this.areingabeField;
            }
            set {
                this.areingabeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arletztaen {
            get {
                return this.arletztaenField;
            }
            set {
                this.arletztaenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armwstsatz {
            get {
                return this.armwstsatzField;
            }
            set {
                this.armwstsatzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argruppe {
            get {
                return this.argruppeField;
            }
            set {
                this.argruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arsernr {
            get {
                return this.arsernrField;
            }
            set {
                this.arsernrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkzselekt {
            get {
                return this.arkzselektField;
            }
            set {
                this.arkzselektField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ararchiv {
            get {
                return this.ararchivField;
            }
            set {
                this.ararchivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arhinctrl {
            get {
                return this.arhinctrlField;
            }
            set {
                this.arhinctrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arhinweis1 {
            get {
                return this.arhinweis1Field;
            }
            set {
                this.arhinweis1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arhinweis2 {
            get {
                return this.arhinweis2Field;
            }
            set {
                this.arhinweis2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argarkenn {
            get {
                return this.argarkennField;
            }
            set {
                this.argarkennField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argarmon {
            get {
                return this.argarmonField;
            }
            set {
                this.argarmonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arweet {
            get {
                return this.arweetField;
            }
            set {
                this.arweetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string wslock {
            get {
                return this.wslockField;
            }
            set {
                this.wslockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arerwben {
            get {
                return this.arerwbenField;
            }
            set {
                this.arerwbenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argesber {
            get {
                return this.argesberField;
            }
            set {
                this.argesberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arherstnr {
            get {
                return this.arherstnrField;
            }
            set {
                this.arherstnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string areanauto {
            get {
                return this.areanautoField;
            }
            set {
                this.areanautoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string areancode {
            get {
                return this.areancodeField;
            }
            set {
                this.areancodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arwsname {
            get {
                return this.arwsnameField;
            }
            set {
                this.arwsnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arwszeit {
            get {
                return this.arwszeitField;
            }
            set {
                this.arwszeitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arleanz {
            get {
                return this.arleanzField;
            }
            set {
                this.arleanzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arlewerk {
            get {
                return this.arlewerkField;
            }
            set {
                this.arlewerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkodruck {
            get {
                return this.arkodruckField;
            }
            set {
                this.arkodruckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatben {
            get {
                return this.arkatbenField;
            }
            set {
                this.arkatbenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkaterw {
            get {
                return this.arkaterwField;
            }
            set {
                this.arkaterwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arnurkomp {
            get {
                return this.arnurkompField;
            }
            set {
                this.arnurkompField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arnaender {
            get {
                return this.arnaenderField;
            }
            set {
                this.arnaenderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arerwbedit {
            get {
                return this.arerwbeditField;
            }
            set {
                this.arerwbeditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aridnr {
            get {
                return this.aridnrField;
            }
            set {
                this.aridnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armankey {
            get {
                return this.armankeyField;
            }
            set {
                this.armankeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aralidnr {
            get {
                return this.aralidnrField;
            }
            set {
                this.aralidnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arurl {
            get {
                return this.arurlField;
            }
            set {
                this.arurlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aroaktiv {
            get {
                return this.aroaktivField;
            }
            set {
                this.aroaktivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arospecial {
            get {
                return this.arospecialField;
            }
            set {
                this.arospecialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arohnebest {
            get {
                return this.arohnebestField;
            }
            set {
                this.arohnebestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arlagware {
            get {
                return this.arlagwareField;
            }
            set {
                this.arlagwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardurchl {
            get {
                return this.ardurchlField;
            }
            set {
                this.ardurchlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arminus {
            get {
                return this.arminusField;
            }
            set {
                this.arminusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string artaragr {
            get {
                return this.artaragrField;
            }
            set {
                this.artaragrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arbemerk1 {
            get {
                return this.arbemerk1Field;
            }
            set {
                this.arbemerk1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arbemerk2 {
            get {
                return this.arbemerk2Field;
            }
            set {
                this.arbemerk2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arbemerk3 {
            get {
                return this.arbemerk3Field;
            }
            set {
                this.arbemerk3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arintrast {
            get {
                return this.arintrastField;
            }
            set {
                this.arintrastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aroums {
            get {
                return this.aroumsField;
            }
            set {
                this.aroumsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arohnekalk {
            get {
                return this.arohnekalkField;
            }
            set {
                this.arohnekalkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armontzeit {
            get {
                return this.armontzeitField;
            }
            set {
                this.armontzeitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armitugr {
            get {
                return this.armitugrField;
            }
            set {
                this.armitugrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arukompdr {
            get {
                return this.arukompdrField;
            }
            set {
                this.arukompdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arnoaktiv {
            get {
                return this.arnoaktivField;
            }
            set {
                this.arnoaktivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkoa {
            get {
                return this.arkoaField;
            }
            set {
                this.arkoaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkst {
            get {
                return this.arkstField;
            }
            set {
                this.arkstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arktr {
            get {
                return this.arktrField;
            }
            set {
                this.arktrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkoae {
            get {
                return this.arkoaeField;
            }
            set {
                this.arkoaeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkste {
            get {
                return this.arksteField;
            }
            set {
                this.arksteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arktre {
            get {
                return this.arktreField;
            }
            set {
                this.arktreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arsperre {
            get {
                return this.arsperreField;
            }
            set {
                this.arsperreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arekodruck {
            get {
                return this.arekodruckField;
            }
            set {
                this.arekodruckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arenaender {
            get {
                return this.arenaenderField;
            }
            set {
                this.arenaenderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aregruppe {
            get {
                return this.aregruppeField;
            }
            set {
                this.aregruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinpack {
            get {
                return this.arkeinpackField;
            }
            set {
                this.arkeinpackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argematyp {
            get {
                return this.argematypField;
            }
            set {
                this.argematypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argemawert {
            get {
                return this.argemawertField;
            }
            set {
                this.argemawertField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arohneumb {
            get {
                return this.arohneumbField;
            }
            set {
                this.arohneumbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinimp {
            get {
                return this.arkeinimpField;
            }
            set {
                this.arkeinimpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armangrup {
            get {
                return this.armangrupField;
            }
            set {
                this.armangrupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild1 {
            get {
                return this.arkatbild1Field;
            }
            set {
                this.arkatbild1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild2 {
            get {
                return this.arkatbild2Field;
            }
            set {
                this.arkatbild2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild3 {
            get {
                return this.arkatbild3Field;
            }
            set {
                this.arkatbild3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arprodm {
            get {
                return this.arprodmField;
            }
            set {
                this.arprodmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string areink {
            get {
                return this.areinkField;
            }
            set {
                this.areinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string araenzeit {
            get {
                return this.araenzeitField;
            }
            set {
                this.araenzeitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinvers {
            get {
                return this.arkeinversField;
            }
            set {
                this.arkeinversField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinprov {
            get {
                return this.arkeinprovField;
            }
            set {
                this.arkeinprovField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arpausch {
            get {
                return this.arpauschField;
            }
            set {
                this.arpauschField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardiml {
            get {
                return this.ardimlField;
            }
            set {
                this.ardimlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardimw {
            get {
                return this.ardimwField;
            }
            set {
                this.ardimwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardimh {
            get {
                return this.ardimhField;
            }
            set {
                this.ardimhField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvolum {
            get {
                return this.arvolumField;
            }
            set {
                this.arvolumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arautoris {
            get {
                return this.arautorisField;
            }
            set {
                this.arautorisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlsort {
            get {
                return this.aronlsortField;
            }
            set {
                this.aronlsortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlfsk18 {
            get {
                return this.aronlfsk18Field;
            }
            set {
                this.aronlfsk18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronllager {
            get {
                return this.aronllagerField;
            }
            set {
                this.aronllagerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlshipt {
            get {
                return this.aronlshiptField;
            }
            set {
                this.aronlshiptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlshort {
            get {
                return this.aronlshortField;
            }
            set {
                this.aronlshortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlkeywo {
            get {
                return this.aronlkeywoField;
            }
            set {
                this.aronlkeywoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlmetti {
            get {
                return this.aronlmettiField;
            }
            set {
                this.aronlmettiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlmetde {
            get {
                return this.aronlmetdeField;
            }
            set {
                this.aronlmetdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlmetky {
            get {
                return this.aronlmetkyField;
            }
            set {
                this.aronlmetkyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string areargew {
            get {
                return this.areargewField;
            }
            set {
                this.areargewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardummy {
            get {
                return this.ardummyField;
            }
            set {
                this.ardummyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvkdez {
            get {
                return this.arvkdezField;
            }
            set {
                this.arvkdezField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arlaufzeit {
            get {
                return this.arlaufzeitField;
            }
            set {
                this.arlaufzeitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinkomp {
            get {
                return this.arkeinkompField;
            }
            set {
                this.arkeinkompField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arumbidnr {
            get {
                return this.arumbidnrField;
            }
            set {
                this.arumbidnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string updtime {
            get {
                return this.updtimeField;
            }
            set {
                this.updtimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aronlid {
            get {
                return this.aronlidField;
            }
            set {
                this.aronlidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arsernk {
            get {
                return this.arsernkField;
            }
            set {
                this.arsernkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arurland {
            get {
                return this.arurlandField;
            }
            set {
                this.arurlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arzub1 {
            get {
                return this.arzub1Field;
            }
            set {
                this.arzub1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arzub2 {
            get {
                return this.arzub2Field;
            }
            set {
                this.arzub2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arzub3 {
            get {
                return this.arzub3Field;
            }
            set {
                this.arzub3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arbemerk4 {
            get {
                return this.arbemerk4Field;
            }
            set {
                this.arbemerk4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arbeaeing {
            get {
                return this.arbeaeingField;
            }
            set {
                this.arbeaeingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arekdez {
            get {
                return this.arekdezField;
            }
            set {
                this.arekdezField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string archargen {
            get {
                return this.archargenField;
            }
            set {
                this.archargenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinpw {
            get {
                return this.arkeinpwField;
            }
            set {
                this.arkeinpwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatalnr {
            get {
                return this.arkatalnrField;
            }
            set {
                this.arkatalnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arelweg {
            get {
                return this.arelwegField;
            }
            set {
                this.arelwegField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arzcodenr {
            get {
                return this.arzcodenrField;
            }
            set {
                this.arzcodenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvkpreis0 {
            get {
                return this.arvkpreis0Field;
            }
            set {
                this.arvkpreis0Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinrab {
            get {
                return this.arkeinrabField;
            }
            set {
                this.arkeinrabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild4 {
            get {
                return this.arkatbild4Field;
            }
            set {
                this.arkatbild4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild5 {
            get {
                return this.arkatbild5Field;
            }
            set {
                this.arkatbild5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild6 {
            get {
                return this.arkatbild6Field;
            }
            set {
                this.arkatbild6Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild7 {
            get {
                return this.arkatbild7Field;
            }
            set {
                this.arkatbild7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild8 {
            get {
                return this.arkatbild8Field;
            }
            set {
                this.arkatbild8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild9 {
            get {
                return this.arkatbild9Field;
            }
            set {
                this.arkatbild9Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkatbild10 {
            get {
                return this.arkatbild10Field;
            }
            set {
                this.arkatbild10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinean {
            get {
                return this.arkeineanField;
            }
            set {
                this.arkeineanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argrundkoef {
            get {
                return this.argrundkoefField;
            }
            set {
                this.argrundkoefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arpakindex {
            get {
                return this.arpakindexField;
            }
            set {
                this.arpakindexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkompexp {
            get {
                return this.arkompexpField;
            }
            set {
                this.arkompexpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkompstd {
            get {
                return this.arkompstdField;
            }
            set {
                this.arkompstdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arpckonfig {
            get {
                return this.arpckonfigField;
            }
            set {
                this.arpckonfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arrsfehlcd {
            get {
                return this.arrsfehlcdField;
            }
            set {
                this.arrsfehlcdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armanautor {
            get {
                return this.armanautorField;
            }
            set {
                this.armanautorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arneosid {
            get {
                return this.arneosidField;
            }
            set {
                this.arneosidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aregisid {
            get {
                return this.aregisidField;
            }
            set {
                this.aregisidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armanet {
            get {
                return this.armanetField;
            }
            set {
                this.armanetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arwerbkost {
            get {
                return this.arwerbkostField;
            }
            set {
                this.arwerbkostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arergmon {
            get {
                return this.arergmonField;
            }
            set {
                this.arergmonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arergkenn {
            get {
                return this.arergkennField;
            }
            set {
                this.arergkennField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arlfgmon {
            get {
                return this.arlfgmonField;
            }
            set {
                this.arlfgmonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arlfgkenn {
            get {
                return this.arlfgkennField;
            }
            set {
                this.arlfgkennField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armarker {
            get {
                return this.armarkerField;
            }
            set {
                this.armarkerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arohnebed {
            get {
                return this.arohnebedField;
            }
            set {
                this.arohnebedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arlogist {
            get {
                return this.arlogistField;
            }
            set {
                this.arlogistField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arzollproz {
            get {
                return this.arzollprozField;
            }
            set {
                this.arzollprozField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arnurinl {
            get {
                return this.arnurinlField;
            }
            set {
                this.arnurinlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aroefauf {
            get {
                return this.aroefaufField;
            }
            set {
                this.aroefaufField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arekausvk {
            get {
                return this.arekausvkField;
            }
            set {
                this.arekausvkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arwaetdr {
            get {
                return this.arwaetdrField;
            }
            set {
                this.arwaetdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arcopid {
            get {
                return this.arcopidField;
            }
            set {
                this.arcopidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arauftrbez {
            get {
                return this.arauftrbezField;
            }
            set {
                this.arauftrbezField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argeraet {
            get {
                return this.argeraetField;
            }
            set {
                this.argeraetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arauslauf {
            get {
                return this.arauslaufField;
            }
            set {
                this.arauslaufField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argemafrei {
            get {
                return this.argemafreiField;
            }
            set {
                this.argemafreiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armitarb {
            get {
                return this.armitarbField;
            }
            set {
                this.armitarbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arek2aen {
            get {
                return this.arek2aenField;
            }
            set {
                this.arek2aenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arfiliale {
            get {
                return this.arfilialeField;
            }
            set {
                this.arfilialeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aranzpack {
            get {
                return this.aranzpackField;
            }
            set {
                this.aranzpackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arprschild {
            get {
                return this.arprschildField;
            }
            set {
                this.arprschildField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argrvkausk {
            get {
                return this.argrvkauskField;
            }
            set {
                this.argrvkauskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arasin {
            get {
                return this.arasinField;
            }
            set {
                this.arasinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armontfil {
            get {
                return this.armontfilField;
            }
            set {
                this.armontfilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aralidnronl {
            get {
                return this.aralidnronlField;
            }
            set {
                this.aralidnronlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinmont {
            get {
                return this.arkeinmontField;
            }
            set {
                this.arkeinmontField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argrvkfix {
            get {
                return this.argrvkfixField;
            }
            set {
                this.argrvkfixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebebkat1 {
            get {
                return this.arebebkat1Field;
            }
            set {
                this.arebebkat1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebebkat2 {
            get {
                return this.arebebkat2Field;
            }
            set {
                this.arebebkat2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebshkat1 {
            get {
                return this.arebshkat1Field;
            }
            set {
                this.arebshkat1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebshkat2 {
            get {
                return this.arebshkat2Field;
            }
            set {
                this.arebshkat2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebauct {
            get {
                return this.arebauctField;
            }
            set {
                this.arebauctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebdurat {
            get {
                return this.arebduratField;
            }
            set {
                this.arebduratField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebitmco {
            get {
                return this.arebitmcoField;
            }
            set {
                this.arebitmcoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebbest {
            get {
                return this.arebbestField;
            }
            set {
                this.arebbestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebpreis {
            get {
                return this.arebpreisField;
            }
            set {
                this.arebpreisField = value;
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
        public string arebupc {
            get {
                return this.arebupcField;
            }
            set {
                this.arebupcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebvsart {
            get {
                return this.arebvsartField;
            }
            set {
                this.arebvsartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebkeyf1 {
            get {
                return this.arebkeyf1Field;
            }
            set {
                this.arebkeyf1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebkeyf2 {
            get {
                return this.arebkeyf2Field;
            }
            set {
                this.arebkeyf2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebkeyf3 {
            get {
                return this.arebkeyf3Field;
            }
            set {
                this.arebkeyf3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebkeyf4 {
            get {
                return this.arebkeyf4Field;
            }
            set {
                this.arebkeyf4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebkeyf5 {
            get {
                return this.arebkeyf5Field;
            }
            set {
                this.arebkeyf5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebdescr {
            get {
                return this.arebdescrField;
            }
            set {
                this.arebdescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvshinw {
            get {
                return this.arvshinwField;
            }
            set {
                this.arvshinwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardirauto {
            get {
                return this.ardirautoField;
            }
            set {
                this.ardirautoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinkoop {
            get {
                return this.arkeinkoopField;
            }
            set {
                this.arkeinkoopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebepid {
            get {
                return this.arebepidField;
            }
            set {
                this.arebepidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebmaxitm {
            get {
                return this.arebmaxitmField;
            }
            set {
                this.arebmaxitmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebretpos {
            get {
                return this.arebretposField;
            }
            set {
                this.arebretposField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebretpol {
            get {
                return this.arebretpolField;
            }
            set {
                this.arebretpolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arauslag {
            get {
                return this.arauslagField;
            }
            set {
                this.arauslagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aralkenn {
            get {
                return this.aralkennField;
            }
            set {
                this.aralkennField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebsubt {
            get {
                return this.arebsubtField;
            }
            set {
                this.arebsubtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvkzuschl {
            get {
                return this.arvkzuschlField;
            }
            set {
                this.arvkzuschlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arzentupd {
            get {
                return this.arzentupdField;
            }
            set {
                this.arzentupdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arleasing {
            get {
                return this.arleasingField;
            }
            set {
                this.arleasingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argutsch {
            get {
                return this.argutschField;
            }
            set {
                this.argutschField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argsaccid {
            get {
                return this.argsaccidField;
            }
            set {
                this.argsaccidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvarid1 {
            get {
                return this.arvarid1Field;
            }
            set {
                this.arvarid1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvaria1 {
            get {
                return this.arvaria1Field;
            }
            set {
                this.arvaria1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvarid2 {
            get {
                return this.arvarid2Field;
            }
            set {
                this.arvarid2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvaria2 {
            get {
                return this.arvaria2Field;
            }
            set {
                this.arvaria2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ardrkomm {
            get {
                return this.ardrkommField;
            }
            set {
                this.ardrkommField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arhinaktiv {
            get {
                return this.arhinaktivField;
            }
            set {
                this.arhinaktivField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arhintyp {
            get {
                return this.arhintypField;
            }
            set {
                this.arhintypField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arnuronline {
            get {
                return this.arnuronlineField;
            }
            set {
                this.arnuronlineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string areekz {
            get {
                return this.areekzField;
            }
            set {
                this.areekzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arlagfilter {
            get {
                return this.arlagfilterField;
            }
            set {
                this.arlagfilterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arpfandidnr {
            get {
                return this.arpfandidnrField;
            }
            set {
                this.arpfandidnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arherstnr1 {
            get {
                return this.arherstnr1Field;
            }
            set {
                this.arherstnr1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arelelief {
            get {
                return this.areleliefField;
            }
            set {
                this.areleliefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armhd {
            get {
                return this.armhdField;
            }
            set {
                this.armhdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argemamand {
            get {
                return this.argemamandField;
            }
            set {
                this.argemamandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arsosrefid {
            get {
                return this.arsosrefidField;
            }
            set {
                this.arsosrefidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arkeinekvers {
            get {
                return this.arkeinekversField;
            }
            set {
                this.arkeinekversField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arlitbat {
            get {
                return this.arlitbatField;
            }
            set {
                this.arlitbatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arloprop {
            get {
                return this.arlopropField;
            }
            set {
                this.arlopropField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arupdidnr {
            get {
                return this.arupdidnrField;
            }
            set {
                this.arupdidnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arbildauto {
            get {
                return this.arbildautoField;
            }
            set {
                this.arbildautoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arebtitle {
            get {
                return this.arebtitleField;
            }
            set {
                this.arebtitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arsammkont {
            get {
                return this.arsammkontField;
            }
            set {
                this.arsammkontField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arveloid {
            get {
                return this.arveloidField;
            }
            set {
                this.arveloidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arprodsnr {
            get {
                return this.arprodsnrField;
            }
            set {
                this.arprodsnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arfollidnr {
            get {
                return this.arfollidnrField;
            }
            set {
                this.arfollidnrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argegukla {
            get {
                return this.argeguklaField;
            }
            set {
                this.argeguklaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argegugew {
            get {
                return this.argegugewField;
            }
            set {
                this.argegugewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arprlager {
            get {
                return this.arprlagerField;
            }
            set {
                this.arprlagerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arintrasts {
            get {
                return this.arintrastsField;
            }
            set {
                this.arintrastsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string areolkeinvk {
            get {
                return this.areolkeinvkField;
            }
            set {
                this.areolkeinvkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arktncode {
            get {
                return this.arktncodeField;
            }
            set {
                this.arktncodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string armhdtag {
            get {
                return this.armhdtagField;
            }
            set {
                this.armhdtagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arvkkat3 {
            get {
                return this.arvkkat3Field;
            }
            set {
                this.arvkkat3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arskuam {
            get {
                return this.arskuamField;
            }
            set {
                this.arskuamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arfnskuam {
            get {
                return this.arfnskuamField;
            }
            set {
                this.arfnskuamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arpackbund {
            get {
                return this.arpackbundField;
            }
            set {
                this.arpackbundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string arextgutsch {
            get {
                return this.arextgutschField;
            }
            set {
                this.arextgutschField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argewpappe {
            get {
                return this.argewpappeField;
            }
            set {
                this.argewpappeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argewkunst {
            get {
                return this.argewkunstField;
            }
            set {
                this.argewkunstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string argefgumau {
            get {
                return this.argefgumauField;
            }
            set {
                this.argefgumauField = value;
            }
        }
    }
}
