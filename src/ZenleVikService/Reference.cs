namespace BradaVex.ZenleVikService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class ArticleSupplier {
        
        private int map_idField;
        
        private int sup_idField;
        
        private string sup_nameField;
        
        private string sup_aidField;
        
        private string desc_shortField;
        
        private string desc_longField;
        
        private string url_picField;
        
        private string url_sheetField;
        
        private float price_amountField;
        
        private System.DateTime price_timeField;
        
        private float frontupField;
        
        private float bonusField;
        
        private float discountField;
        
        private int qty_statusField;
        
        private int qty_realField;
        
        private System.DateTime qty_etaField;
        
        private System.DateTime qty_timeField;
        
        private bool prod_promoField;
        
        private string prod_promo_descField;
        
        private System.DateTime prod_promo_dateField;
        
        private bool prod_newField;
        
        private ArticleSuppliersScalePrice[] scale_pricesField;
        
        private ArticleSuppliersStockLocation[] stock_locationsField;
        
        private ArticleSuppliersRealtimeStatus status_realtimeField;
        
        private ArticlesProjets[] projectsField;
        
        /// <remarks/>
        public int map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
        
        /// <remarks/>
        public int sup_id {
            get {
                return this.sup_idField;
            }
            set {
                this.sup_idField = value;
            }
        }
        
        /// <remarks/>
        public string sup_name {
            get {
                return this.sup_nameField;
            }
            set {
                this.sup_nameField = value;
            }
        }
        
        /// <remarks/>
        public string sup_aid {
            get {
                return this.sup_aidField;
            }
            set {
                this.sup_aidField = value;
            }
        }
        
        /// <remarks/>
        public string desc_short {
            get {
                return this.desc_shortField;
            }
            set {
                this.desc_shortField = value;
            }
        }
        
        /// <remarks/>
        public string desc_long {
            get {
                return this.desc_longField;
            }
            set {
                this.desc_longField = value;
            }
        }
        
        /// <remarks/>
        public string url_pic {
            get {
                return this.url_picField;
            }
            set {
                this.url_picField = value;
            }
        }
        
        /// <remarks/>
        public string url_sheet {
            get {
                return this.url_sheetField;
            }
            set {
                this.url_sheetField = value;
            }
        }
        
        /// <remarks/>
        public float price_amount {
            get {
                return this.price_amountField;
            }
            set {
                this.price_amountField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime price_time {
            get {
                return this.price_timeField;
            }
            set {
                this.price_timeField = value;
            }
        }
        
        /// <remarks/>
        public float frontup {
            get {
                return this.frontupField;
            }
            set {
                this.frontupField = value;
            }
        }
        
        /// <remarks/>
        public float bonus {
            get {
                return this.bonusField;
            }
            set {
                this.bonusField = value;
            }
        }
        
        /// <remarks/>
        public float discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        /// <remarks/>
        public int qty_status {
            get {
                return this.qty_statusField;
            }
            set {
                this.qty_statusField = value;
            }
        }
        
        /// <remarks/>
        public int qty_real {
            get {
                return this.qty_realField;
            }
            set {
                this.qty_realField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime qty_eta {
            get {
                return this.qty_etaField;
            }
            set {
                this.qty_etaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime qty_time {
            get {
                return this.qty_timeField;
            }
            set {
                this.qty_timeField = value;
            }
        }
        
        /// <remarks/>
        public bool prod_promo {
            get {
                return this.prod_promoField;
            }
            set {
                this.prod_promoField = value;
            }
        }
        
        /// <remarks/>
        public string prod_promo_desc {
            get {
                return this.prod_promo_descField;
            }
            set {
                this.prod_promo_descField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime prod_promo_date {
            get {
                return this.prod_promo_dateField;
            }
            set {
                this.prod_promo_dateField = value;
            }
        }
        
        /// <remarks/>
        public bool prod_new {
            get {
                return this.prod_newField;
            }
            set {
                this.prod_newField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ArticleSuppliersScalePrice[] scale_prices {
            get {
                return this.scale_pricesField;
            }
            set {
                this.scale_pricesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ArticleSuppliersStockLocation[] stock_locations {
            get {
                return this.stock_locationsField;
            }
            set {
                this.stock_locationsField = value;
            }
        }
        
        /// <remarks/>
        public ArticleSuppliersRealtimeStatus status_realtime {
            get {
                return this.status_realtimeField;
            }
            set {
                this.status_realtimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ArticlesProjets[] projects {
            get {
                return this.projectsField;
            }
            set {
                this.projectsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getArticlesSupplierParamsResponse {
        
        private ArticleSupplier[] rowsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ArticleSupplier[] rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getArticlesSupplierParamsRequest {
        
        private string sidField;
        
        private string usernameField;
        
        private string passwordField;
        
        private int map_idField;
        
        private bool check_realtimeField;
        
        private bool check_projectsField;
        
        private int[] sup_idField;
        
        /// <remarks/>
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        /// <remarks/>
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public int map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
        
        /// <remarks/>
        public bool check_realtime {
            get {
                return this.check_realtimeField;
            }
            set {
                this.check_realtimeField = value;
            }
        }
        
        /// <remarks/>
        public bool check_projects {
            get {
                return this.check_projectsField;
            }
            set {
                this.check_projectsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public int[] sup_id {
            get {
                return this.sup_idField;
            }
            set {
                this.sup_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class ArticlesRelated {
        
        private int map_idField;
        
        private string desc_shortField;
        
        private string desc_longField;
        
        private string url_picField;
        
        private string url_sheetField;
        
        private string url_pdfField;
        
        private Content[] contentField;
        
        private float weightField;
        
        private float heightField;
        
        private float widthField;
        
        private float lengthField;
        
        private string warrantyField;
        
        private string eclassField;
        
        private string intrastatField;
        
        private string unspscField;
        
        private string ctnField;
        
        private int group_idField;
        
        private string group_nameField;
        
        private string group_level1Field;
        
        private string group_level2Field;
        
        private string group_level3Field;
        
        private int man_idField;
        
        private string man_nameField;
        
        private string man_aidField;
        
        private string eanField;
        
        private float price_minField;
        
        private float price_maxField;
        
        private float price_avgField;
        
        private float evpField;
        
        private PriceCalc[] prices_calcField;
        
        private int sup_countField;
        
        private int related_countField;
        
        private int qty_statusField;
        
        /// <remarks/>
        public int map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
        
        /// <remarks/>
        public string desc_short {
            get {
                return this.desc_shortField;
            }
            set {
                this.desc_shortField = value;
            }
        }
        
        /// <remarks/>
        public string desc_long {
            get {
                return this.desc_longField;
            }
            set {
                this.desc_longField = value;
            }
        }
        
        /// <remarks/>
        public string url_pic {
            get {
                return this.url_picField;
            }
            set {
                this.url_picField = value;
            }
        }
        
        /// <remarks/>
        public string url_sheet {
            get {
                return this.url_sheetField;
            }
            set {
                this.url_sheetField = value;
            }
        }
        
        /// <remarks/>
        public string url_pdf {
            get {
                return this.url_pdfField;
            }
            set {
                this.url_pdfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Content[] content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        /// <remarks/>
        public float weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public float height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        public float width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        public float length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public string warranty {
            get {
                return this.warrantyField;
            }
            set {
                this.warrantyField = value;
            }
        }
        
        /// <remarks/>
        public string eclass {
            get {
                return this.eclassField;
            }
            set {
                this.eclassField = value;
            }
        }
        
        /// <remarks/>
        public string intrastat {
            get {
                return this.intrastatField;
            }
            set {
                this.intrastatField = value;
            }
        }
        
        /// <remarks/>
        public string unspsc {
            get {
                return this.unspscField;
            }
            set {
                this.unspscField = value;
            }
        }
        
        /// <remarks/>
        public string ctn {
            get {
                return this.ctnField;
            }
            set {
                this.ctnField = value;
            }
        }
        
        /// <remarks/>
        public int group_id {
            get {
                return this.group_idField;
            }
            set {
                this.group_idField = value;
            }
        }
        
        /// <remarks/>
        public string group_name {
            get {
                return this.group_nameField;
            }
            set {
                this.group_nameField = value;
            }
        }
        
        /// <remarks/>
        public string group_level1 {
            get {
                return this.group_level1Field;
            }
            set {
                this.group_level1Field = value;
            }
        }
        
        /// <remarks/>
        public string group_level2 {
            get {
                return this.group_level2Field;
            }
            set {
                this.group_level2Field = value;
            }
        }
        
        /// <remarks/>
        public string group_level3 {
            get {
                return this.group_level3Field;
            }
            set {
                this.group_level3Field = value;
            }
        }
        
        /// <remarks/>
        public int man_id {
            get {
                return this.man_idField;
            }
            set {
                this.man_idField = value;
            }
        }
        
        /// <remarks/>
        public string man_name {
            get {
                return this.man_nameField;
            }
            set {
                this.man_nameField = value;
            }
        }
        
        /// <remarks/>
        public string man_aid {
            get {
                return this.man_aidField;
            }
            set {
                this.man_aidField = value;
            }
        }
        
        /// <remarks/>
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <remarks/>
        public float price_min {
            get {
                return this.price_minField;
            }
            set {
                this.price_minField = value;
            }
        }
        
        /// <remarks/>
        public float price_max {
            get {
                return this.price_maxField;
            }
            set {
                this.price_maxField = value;
            }
        }
        
        /// <remarks/>
        public float price_avg {
            get {
                return this.price_avgField;
            }
            set {
                this.price_avgField = value;
            }
        }
        
        /// <remarks/>
        public float evp {
            get {
                return this.evpField;
            }
            set {
                this.evpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public PriceCalc[] prices_calc {
            get {
                return this.prices_calcField;
            }
            set {
                this.prices_calcField = value;
            }
        }
        
        /// <remarks/>
        public int sup_count {
            get {
                return this.sup_countField;
            }
            set {
                this.sup_countField = value;
            }
        }
        
        /// <remarks/>
        public int related_count {
            get {
                return this.related_countField;
            }
            set {
                this.related_countField = value;
            }
        }
        
        /// <remarks/>
        public int qty_status {
            get {
                return this.qty_statusField;
            }
            set {
                this.qty_statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class Content {
        
        private string sup_idField;
        
        private string sup_nameField;
        
        private string desc_shortField;
        
        private string desc_longField;
        
        private string url_picField;
        
        private string url_sheetField;
        
        /// <remarks/>
        public string sup_id {
            get {
                return this.sup_idField;
            }
            set {
                this.sup_idField = value;
            }
        }
        
        /// <remarks/>
        public string sup_name {
            get {
                return this.sup_nameField;
            }
            set {
                this.sup_nameField = value;
            }
        }
        
        /// <remarks/>
        public string desc_short {
            get {
                return this.desc_shortField;
            }
            set {
                this.desc_shortField = value;
            }
        }
        
        /// <remarks/>
        public string desc_long {
            get {
                return this.desc_longField;
            }
            set {
                this.desc_longField = value;
            }
        }
        
        /// <remarks/>
        public string url_pic {
            get {
                return this.url_picField;
            }
            set {
                this.url_picField = value;
            }
        }
        
        /// <remarks/>
        public string url_sheet {
            get {
                return this.url_sheetField;
            }
            set {
                this.url_sheetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class PriceCalc {
        
        private string calc_nameField;
        
        private System.DateTime calc_dateField;
        
        private float price_retail_netField;
        
        private float price_retail_grossField;
        
        private float vatField;
        
        /// <remarks/>
        public string calc_name {
            get {
                return this.calc_nameField;
            }
            set {
                this.calc_nameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime calc_date {
            get {
                return this.calc_dateField;
            }
            set {
                this.calc_dateField = value;
            }
        }
        
        /// <remarks/>
        public float price_retail_net {
            get {
                return this.price_retail_netField;
            }
            set {
                this.price_retail_netField = value;
            }
        }
        
        /// <remarks/>
        public float price_retail_gross {
            get {
                return this.price_retail_grossField;
            }
            set {
                this.price_retail_grossField = value;
            }
        }
        
        /// <remarks/>
        public float vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getArticlesRelatedParamsResponse {
        
        private ArticlesRelated[] rowsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ArticlesRelated[] rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getArticlesRelatedParamsRequest {
        
        private string sidField;
        
        private string usernameField;
        
        private string passwordField;
        
        private int map_idField;
        
        private getArticlesSortField sort_fieldField;
        
        private getArticlesSortDir sort_dirField;
        
        private bool multi_retail_pricesField;
        
        /// <remarks/>
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        /// <remarks/>
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public int map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
        
        /// <remarks/>
        public getArticlesSortField sort_field {
            get {
                return this.sort_fieldField;
            }
            set {
                this.sort_fieldField = value;
            }
        }
        
        /// <remarks/>
        public getArticlesSortDir sort_dir {
            get {
                return this.sort_dirField;
            }
            set {
                this.sort_dirField = value;
            }
        }
        
        /// <remarks/>
        public bool multi_retail_prices {
            get {
                return this.multi_retail_pricesField;
            }
            set {
                this.multi_retail_pricesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class ArticleContent {
        
        private string sup_idField;
        
        private string sup_nameField;
        
        private string sup_aidField;
        
        private string desc_shortField;
        
        private string desc_longField;
        
        private string url_picField;
        
        private string url_sheetField;
        
        private string url_pdfField;
        
        /// <remarks/>
        public string sup_id {
            get {
                return this.sup_idField;
            }
            set {
                this.sup_idField = value;
            }
        }
        
        /// <remarks/>
        public string sup_name {
            get {
                return this.sup_nameField;
            }
            set {
                this.sup_nameField = value;
            }
        }
        
        /// <remarks/>
        public string sup_aid {
            get {
                return this.sup_aidField;
            }
            set {
                this.sup_aidField = value;
            }
        }
        
        /// <remarks/>
        public string desc_short {
            get {
                return this.desc_shortField;
            }
            set {
                this.desc_shortField = value;
            }
        }
        
        /// <remarks/>
        public string desc_long {
            get {
                return this.desc_longField;
            }
            set {
                this.desc_longField = value;
            }
        }
        
        /// <remarks/>
        public string url_pic {
            get {
                return this.url_picField;
            }
            set {
                this.url_picField = value;
            }
        }
        
        /// <remarks/>
        public string url_sheet {
            get {
                return this.url_sheetField;
            }
            set {
                this.url_sheetField = value;
            }
        }
        
        /// <remarks/>
        public string url_pdf {
            get {
                return this.url_pdfField;
            }
            set {
                this.url_pdfField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getArticlesContentParamsResponse {
        
        private ArticleContent[] rowsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ArticleContent[] rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getArticlesContentParamsRequest {
        
        private string sidField;
        
        private string usernameField;
        
        private string passwordField;
        
        private int map_idField;
        
        /// <remarks/>
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        /// <remarks/>
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public int map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class Article {
        
        private int map_idField;
        
        private string desc_shortField;
        
        private string desc_longField;
        
        private string url_picField;
        
        private string url_sheetField;
        
        private string url_pdfField;
        
        private Content[] contentField;
        
        private float weightField;
        
        private float heightField;
        
        private float widthField;
        
        private float lengthField;
        
        private string warrantyField;
        
        private bool licenseField;
        
        private bool ecarepackField;
        
        private bool esdField;
        
        private string eclassField;
        
        private string intrastatField;
        
        private string unspscField;
        
        private string ctnField;
        
        private int group_idField;
        
        private string group_nameField;
        
        private string group_level1Field;
        
        private string group_level2Field;
        
        private string group_level3Field;
        
        private int man_idField;
        
        private string man_nameField;
        
        private string man_aidField;
        
        private string eanField;
        
        private float price_minField;
        
        private float price_maxField;
        
        private float price_avgField;
        
        private float evpField;
        
        private PriceCalc[] prices_calcField;
        
        private int sup_countField;
        
        private int related_countField;
        
        private int qty_statusField;
        
        /// <remarks/>
        public int map_id {
            get {
                return this.map_idField;
            }
            set {
                this.map_idField = value;
            }
        }
        
        /// <remarks/>
        public string desc_short {
            get {
                return this.desc_shortField;
            }
            set {
                this.desc_shortField = value;
            }
        }
        
        /// <remarks/>
        public string desc_long {
            get {
                return this.desc_longField;
            }
            set {
                this.desc_longField = value;
            }
        }
        
        /// <remarks/>
        public string url_pic {
            get {
                return this.url_picField;
            }
            set {
                this.url_picField = value;
            }
        }
        
        /// <remarks/>
        public string url_sheet {
            get {
                return this.url_sheetField;
            }
            set {
                this.url_sheetField = value;
            }
        }
        
        /// <remarks/>
        public string url_pdf {
            get {
                return this.url_pdfField;
            }
            set {
                this.url_pdfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Content[] content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        /// <remarks/>
        public float weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public float height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        /// <remarks/>
        public float width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        /// <remarks/>
        public float length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public string warranty {
            get {
                return this.warrantyField;
            }
            set {
                this.warrantyField = value;
            }
        }
        
        /// <remarks/>
        public bool license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
        
        /// <remarks/>
        public bool ecarepack {
            get {
                return this.ecarepackField;
            }
            set {
                this.ecarepackField = value;
            }
        }
        
        /// <remarks/>
        public bool esd {
            get {
                return this.esdField;
            }
            set {
                this.esdField = value;
            }
        }
        
        /// <remarks/>
        public string eclass {
            get {
                return this.eclassField;
            }
            set {
                this.eclassField = value;
            }
        }
        
        /// <remarks/>
        public string intrastat {
            get {
                return this.intrastatField;
            }
            set {
                this.intrastatField = value;
            }
        }
        
        /// <remarks/>
        public string unspsc {
            get {
                return this.unspscField;
            }
            set {
                this.unspscField = value;
            }
        }
        
        /// <remarks/>
        public string ctn {
            get {
                return this.ctnField;
            }
            set {
                this.ctnField = value;
            }
        }
        
        /// <remarks/>
        public int group_id {
            get {
                return this.group_idField;
            }
            set {
                this.group_idField = value;
            }
        }
        
        /// <remarks/>
        public string group_name {
            get {
                return this.group_nameField;
            }
            set {
                this.group_nameField = value;
            }
        }
        
        /// <remarks/>
        public string group_level1 {
            get {
                return this.group_level1Field;
            }
            set {
                this.group_level1Field = value;
            }
        }
        
        /// <remarks/>
        public string group_level2 {
            get {
                return this.group_level2Field;
            }
            set {
                this.group_level2Field = value;
            }
        }
        
        /// <remarks/>
        public string group_level3 {
            get {
                return this.group_level3Field;
            }
            set {
                this.group_level3Field = value;
            }
        }
        
        /// <remarks/>
        public int man_id {
            get {
                return this.man_idField;
            }
            set {
                this.man_idField = value;
            }
        }
        
        /// <remarks/>
        public string man_name {
            get {
                return this.man_nameField;
            }
            set {
                this.man_nameField = value;
            }
        }
        
        /// <remarks/>
        public string man_aid {
            get {
                return this.man_aidField;
            }
            set {
                this.man_aidField = value;
            }
        }
        
        /// <remarks/>
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        /// <remarks/>
        public float price_min {
            get {
                return this.price_minField;
            }
            set {
                this.price_minField = value;
            }
        }
        
        /// <remarks/>
        public float price_max {
            get {
                return this.price_maxField;
            }
            set {
                this.price_maxField = value;
            }
        }
        
        /// <remarks/>
        public float price_avg {
            get {
                return this.price_avgField;
            }
            set {
                this.price_avgField = value;
            }
        }
        
        /// <remarks/>
        public float evp {
            get {
                return this.evpField;
            }
            set {
                this.evpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public PriceCalc[] prices_calc {
            get {
                return this.prices_calcField;
            }
            set {
                this.prices_calcField = value;
            }
        }
        
        /// <remarks/>
        public int sup_count {
            get {
                return this.sup_countField;
            }
            set {
                this.sup_countField = value;
            }
        }
        
        /// <remarks/>
        public int related_count {
            get {
                return this.related_countField;
            }
            set {
                this.related_countField = value;
            }
        }
        
        /// <remarks/>
        public int qty_status {
            get {
                return this.qty_statusField;
            }
            set {
                this.qty_statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getArticlesParamsResponse {
        
        private Article[] rowsField;
        
        private int resultsField;
        
        private int page_maxField;
        
        private int limitField;
        
        private int pageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public Article[] rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
        
        /// <remarks/>
        public int results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        /// <remarks/>
        public int page_max {
            get {
                return this.page_maxField;
            }
            set {
                this.page_maxField = value;
            }
        }
        
        /// <remarks/>
        public int limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        /// <remarks/>
        public int page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class getArticlesParamsRequest {
        
        private string sidField;
        
        private string usernameField;
        
        private string passwordField;
        
        private string queryField;
        
        private getArticlesSortField sort_fieldField;
        
        private getArticlesSortDir sort_dirField;
        
        private bool multi_retail_pricesField;
        
        private int limitField;
        
        private int pageField;
        
        /// <remarks/>
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        /// <remarks/>
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
            }
        }
        
        /// <remarks/>
        public getArticlesSortField sort_field {
            get {
                return this.sort_fieldField;
            }
            set {
                this.sort_fieldField = value;
            }
        }
        
        /// <remarks/>
        public getArticlesSortDir sort_dir {
            get {
                return this.sort_dirField;
            }
            set {
                this.sort_dirField = value;
            }
        }
        
        /// <remarks/>
        public bool multi_retail_prices {
            get {
                return this.multi_retail_pricesField;
            }
            set {
                this.multi_retail_pricesField = value;
            }
        }
        
        /// <remarks/>
        public int limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        /// <remarks/>
        public int page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class delNotesParamsResponse {
        
        private bool successField;
        
        private int del_countField;
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public int del_count {
            get {
                return this.del_countField;
            }
            set {
                this.del_countField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class delNotesParamsRequest {
        
        private string sidField;
        
        private string usernameField;
        
        private string passwordField;
        
        private int[] idField;
        
        private int user_idField;
        
        private string user_nameField;
        
        private string note_nameField;
        
        private string referenceField;
        
        private string project_idField;
        
        private System.DateTime start_dateField;
        
        private System.DateTime end_dateField;
        
        /// <remarks/>
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        /// <remarks/>
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public int[] id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
        
        /// <remarks/>
        public string user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        /// <remarks/>
        public string note_name {
            get {
                return this.note_nameField;
            }
            set {
                this.note_nameField = value;
            }
        }
        
        /// <remarks/>
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        public string project_id {
            get {
                return this.project_idField;
            }
            set {
                this.project_idField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime start_date {
            get {
                return this.start_dateField;
            }
            set {
                this.start_dateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime end_date {
            get {
                return this.end_dateField;
            }
            set {
                this.end_dateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderAddStatus {
        
        private int sup_idField;
        
        private string sup_nameField;
        
        private string customer_poField;
        
        private bool errorField;
        
        private string messageField;
        
        /// <remarks/>
        public int sup_id {
            get {
                return this.sup_idField;
            }
            set {
                this.sup_idField = value;
            }
        }
        
        /// <remarks/>
        public string sup_name {
            get {
                return this.sup_nameField;
            }
            set {
                this.sup_nameField = value;
            }
        }
        
        /// <remarks/>
        public string customer_po {
            get {
                return this.customer_poField;
            }
            set {
                this.customer_poField = value;
            }
        }
        
        /// <remarks/>
        public bool error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class addOrdersParamsResponse {
        
        private OrderAddRequestAction actionField;
        
        private OrderAddStatus[] statusField;
        
        /// <remarks/>
        public OrderAddRequestAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public OrderAddStatus[] status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
