namespace BradaVex.ZenleVikService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getProjectsParamsResponse {
        
        private Projects[] projectsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Projects[] Projects {
            get {
                return this.projectsField;
            }
            set {
                this.projectsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getProjectsParamsRequest {
        
        private string sidField;
        
        private string usernameField;
        
        private string passwordField;
        
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class ProjectArticles {
        
        private string project_idField;
        
        private string cust_nameField;
        
        private string map_idField;
        
        private string sup_idField;
        
        private string sup_aidField;
        
        private string man_idField;
        
        private string man_aidField;
        
        private string project_priceField;
        
        private string qty_leftField;
        
        private System.DateTime valid_untilField;
        
        private string eanField;
        
        private string desc_shortField;
        
        private string desc_longField;
        
        private string man_id1Field;
        
        private string cust_dataField;
        
        private string project_dataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string project_id {
            get {
                return this.project_idField;
            }
            set {
                this.project_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string cust_name {
            get {
                return this.cust_nameField;
            }
            set {
                this.cust_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string sup_id {
            get {
                return this.sup_idField;
            }
            set {
                this.sup_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string sup_aid {
            get {
                return this.sup_aidField;
            }
            set {
                this.sup_aidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string man_id {
            get {
                return this.man_idField;
            }
            set {
                this.man_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string man_aid {
            get {
                return this.man_aidField;
            }
            set {
                this.man_aidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string project_price {
            get {
                return this.project_priceField;
            }
            set {
                this.project_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string qty_left {
            get {
                return this.qty_leftField;
            }
            set {
                this.qty_leftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime valid_until {
            get {
                return this.valid_untilField;
            }
            set {
                this.valid_untilField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string desc_short {
            get {
                return this.desc_shortField;
            }
            set {
                this.desc_shortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string desc_long {
            get {
                return this.desc_longField;
            }
            set {
                this.desc_longField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("man_id", Order=13)]
        public string man_id1 {
            get {
                return this.man_id1Field;
            }
            set {
                this.man_id1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string cust_data {
            get {
                return this.cust_dataField;
            }
            set {
                this.cust_dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string project_data {
            get {
                return this.project_dataField;
            }
            set {
                this.project_dataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getProjectArticlesParamsResponse {
        
        private ProjectArticles[] rowsField;
        
        private int resultsField;
        
        private int page_maxField;
        
        private int limitField;
        
        private int pageField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ProjectArticles[] rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
        
        public int results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        public int page_max {
            get {
                return this.page_maxField;
            }
            set {
                this.page_maxField = value;
            }
        }
        
        public int limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        public int page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getProjectArticlesParamsRequest {
        
        private string sidField;
        
        private string usernameField;
        
        private string passwordField;
        
        private string project_idField;
        
        private string sup_idField;
        
        private string sup_aidField;
        
        private string cust_nameField;
        
        private string man_idField;
        
        private string map_idField;
        
        private int limitField;
        
        private int pageField;
        
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string project_id {
            get {
                return this.project_idField;
            }
            set {
                this.project_idField = value;
            }
        }
        
        public string sup_id {
            get {
                return this.sup_idField;
            }
            set {
                this.sup_idField = value;
            }
        }
        
        public string sup_aid {
            get {
                return this.sup_aidField;
            }
            set {
                this.sup_aidField = value;
            }
        }
        
        public string cust_name {
            get {
                return this.cust_nameField;
            }
            set {
                this.cust_nameField = value;
            }
        }
        
        public string man_id {
            get {
                return this.man_idField;
            }
            set {
                this.man_idField = value;
            }
        }
        
        public string map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
        
        public int limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        public int page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderItemQtyDateInvoiced {
        
        private int qtyField;
        
        private System.DateTime dateField;
        
        private string invoice_idField;
        
        private string ref_idField;
        
        public int qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public string invoice_id {
            get {
                return this.invoice_idField;
            }
            set {
                this.invoice_idField = value;
            }
        }
        
        public string ref_id {
            get {
                return this.ref_idField;
            }
            set {
                this.ref_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderItemPackageInfo {
        
        private string carrierField;
        
        private string package_idField;
        
        public string carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }
        
        public string package_id {
            get {
                return this.package_idField;
            }
            set {
                this.package_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderItemQtyDateDelivered {
        
        private int qtyField;
        
        private System.DateTime dateField;
        
        private string delnote_idField;
        
        private string ref_idField;
        
        private OrderItemPackageInfo[] package_infoField;
        
        public int qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public string delnote_id {
            get {
                return this.delnote_idField;
            }
            set {
                this.delnote_idField = value;
            }
        }
        
        public string ref_id {
            get {
                return this.ref_idField;
            }
            set {
                this.ref_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public OrderItemPackageInfo[] package_info {
            get {
                return this.package_infoField;
            }
            set {
                this.package_infoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderItemQtyDateEta {
        
        private int qtyField;
        
        private System.DateTime dateField;
        
        public int qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
            }
        }
        
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderItem {
        
        private int idField;
        
        private int statusField;
        
        private string errorField;
        
        private string sup_aidField;
        
        private string desc_shortField;
        
        private string man_nameField;
        
        private int man_idField;
        
        private string man_aidField;
        
        private string eanField;
        
        private int map_idField;
        
        private float price_requestedField;
        
        private float price_confirmedField;
        
        private float price_invoicedField;
        
        private int qty_requestedField;
        
        private int qty_confirmedField;
        
        private int qty_deliveredField;
        
        private int qty_invoicedField;
        
        private OrderItemQtyDateEta[] qty_date_etaField;
        
        private OrderItemQtyDateDelivered[] qty_date_deliveredField;
        
        private OrderItemQtyDateInvoiced[] qty_date_invoicedField;
        
        private string[] serialsField;
        
        private string remarkField;
        
        private string referenceField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        public string sup_aid {
            get {
                return this.sup_aidField;
            }
            set {
                this.sup_aidField = value;
            }
        }
        
        public string desc_short {
            get {
                return this.desc_shortField;
            }
            set {
                this.desc_shortField = value;
            }
        }
        
        public string man_name {
            get {
                return this.man_nameField;
            }
            set {
                this.man_nameField = value;
            }
        }
        
        public int man_id {
            get {
                return this.man_idField;
            }
            set {
                this.man_idField = value;
            }
        }
        
        public string man_aid {
            get {
                return this.man_aidField;
            }
            set {
                this.man_aidField = value;
            }
        }
        
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        public int map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
        
        public float price_requested {
            get {
                return this.price_requestedField;
            }
            set {
                this.price_requestedField = value;
            }
        }
        
        public float price_confirmed {
            get {
                return this.price_confirmedField;
            }
            set {
                this.price_confirmedField = value;
            }
        }
        
        public float price_invoiced {
            get {
                return this.price_invoicedField;
            }
            set {
                this.price_invoicedField = value;
            }
        }
        
        public int qty_requested {
            get {
                return this.qty_requestedField;
            }
            set {
                this.qty_requestedField = value;
            }
        }
        
        public int qty_confirmed {
            get {
                return this.qty_confirmedField;
            }
            set {
                this.qty_confirmedField = value;
            }
        }
        
        public int qty_delivered {
            get {
                return this.qty_deliveredField;
            }
            set {
                this.qty_deliveredField = value;
            }
        }
        
        public int qty_invoiced {
            get {
                return this.qty_invoicedField;
            }
            set {
                this.qty_invoicedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public OrderItemQtyDateEta[] qty_date_eta {
            get {
                return this.qty_date_etaField;
            }
            set {
                this.qty_date_etaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public OrderItemQtyDateDelivered[] qty_date_delivered {
            get {
                return this.qty_date_deliveredField;
            }
            set {
                this.qty_date_deliveredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public OrderItemQtyDateInvoiced[] qty_date_invoiced {
            get {
                return this.qty_date_invoicedField;
            }
            set {
                this.qty_date_invoicedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public string[] serials {
            get {
                return this.serialsField;
            }
            set {
                this.serialsField = value;
            }
        }
        
        public string remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderInvoice {
        
        private string invoice_idField;
        
        private System.DateTime invoice_dateField;
        
        private float invoice_net_valueField;
        
        private float surcharge_freightField;
        
        private float surcharge_minqtyField;
        
        private float surcharge_miscField;
        
        private float tax_amount_fullField;
        
        private float tax_amount_reducedField;
        
        private float invoice_amount_calculatedField;
        
        private float invoice_amount_originalField;
        
        public string invoice_id {
            get {
                return this.invoice_idField;
            }
            set {
                this.invoice_idField = value;
            }
        }
        
        public System.DateTime invoice_date {
            get {
                return this.invoice_dateField;
            }
            set {
                this.invoice_dateField = value;
            }
        }
        
        public float invoice_net_value {
            get {
                return this.invoice_net_valueField;
            }
            set {
                this.invoice_net_valueField = value;
            }
        }
        
        public float surcharge_freight {
            get {
                return this.surcharge_freightField;
            }
            set {
                this.surcharge_freightField = value;
            }
        }
        
        public float surcharge_minqty {
            get {
                return this.surcharge_minqtyField;
            }
            set {
                this.surcharge_minqtyField = value;
            }
        }
        
        public float surcharge_misc {
            get {
                return this.surcharge_miscField;
            }
            set {
                this.surcharge_miscField = value;
            }
        }
        
        public float tax_amount_full {
            get {
                return this.tax_amount_fullField;
            }
            set {
                this.tax_amount_fullField = value;
            }
        }
        
        public float tax_amount_reduced {
            get {
                return this.tax_amount_reducedField;
            }
            set {
                this.tax_amount_reducedField = value;
            }
        }
        
        public float invoice_amount_calculated {
            get {
                return this.invoice_amount_calculatedField;
            }
            set {
                this.invoice_amount_calculatedField = value;
            }
        }
        
        public float invoice_amount_original {
            get {
                return this.invoice_amount_originalField;
            }
            set {
                this.invoice_amount_originalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderPackage {
        
        private string carrierField;
        
        private string[] package_idField;
        
        public string carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public string[] package_id {
            get {
                return this.package_idField;
            }
            set {
                this.package_idField = value;
            }
        }
    }
}
