namespace BradaVex.ZenleVikService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderItemAdd {
        
        private string sup_aidField;
        
        private float price_specialField;
        
        private int item_qtyField;
        
        private string referenceField;
        
        private string remarkField;
        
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
        public float price_special {
            get {
                return this.price_specialField;
            }
            set {
                this.price_specialField = value;
            }
        }
        
        /// <remarks/>
        public int item_qty {
            get {
                return this.item_qtyField;
            }
            set {
                this.item_qtyField = value;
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
        public string remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class OrderAdd {
        
        private int sup_idField;
        
        private string order_nameField;
        
        private string customer_poField;
        
        private string enduser_poField;
        
        private string project_idField;
        
        private string remarkField;
        
        private string remark_internField;
        
        private string referenceField;
        
        private System.DateTime ship_dateField;
        
        private bool ship_fullField;
        
        private bool dropshipField;
        
        private bool fulfillmentField;
        
        private bool codField;
        
        private float cod_amountField;
        
        private OrderContact contactField;
        
        private OrderAddress addressField;
        
        private OrderItemAdd[] order_itemsField;
        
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
        public string order_name {
            get {
                return this.order_nameField;
            }
            set {
                this.order_nameField = value;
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
        public string enduser_po {
            get {
                return this.enduser_poField;
            }
            set {
                this.enduser_poField = value;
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
        public string remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        public string remark_intern {
            get {
                return this.remark_internField;
            }
            set {
                this.remark_internField = value;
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
        public System.DateTime ship_date {
            get {
                return this.ship_dateField;
            }
            set {
                this.ship_dateField = value;
            }
        }
        
        /// <remarks/>
        public bool ship_full {
            get {
                return this.ship_fullField;
            }
            set {
                this.ship_fullField = value;
            }
        }
        
        /// <remarks/>
        public bool dropship {
            get {
                return this.dropshipField;
            }
            set {
                this.dropshipField = value;
            }
        }
        
        /// <remarks/>
        public bool fulfillment {
            get {
                return this.fulfillmentField;
            }
            set {
                this.fulfillmentField = value;
            }
        }
        
        /// <remarks/>
        public bool cod {
            get {
                return this.codField;
            }
            set {
                this.codField = value;
            }
        }
        
        /// <remarks/>
        public float cod_amount {
            get {
                return this.cod_amountField;
            }
            set {
                this.cod_amountField = value;
            }
        }
        
        /// <remarks/>
        public OrderContact contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        public OrderAddress address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public OrderItemAdd[] order_items {
            get {
                return this.order_itemsField;
            }
            set {
                this.order_itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class addOrdersParamsRequest {
        
        private string sidField;
        
        private string usernameField;
        
        private string passwordField;
        
        private OrderAddRequestAction actionField;
        
        private OrderAdd[] ordersField;
        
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
        public OrderAdd[] orders {
            get {
                return this.ordersField;
            }
            set {
                this.ordersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class addNotesParamsResponse {
        
        private bool successField;
        
        private int[] idField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public int[] id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:jsframework.dev")]
    public partial class NoteItemAdd {
        
        private int map_idField;
        
        private int sup_idField;
        
        private float price_specialField;
        
        private int item_qtyField;
        
        private string remarkField;
        
        private float vk_nettoField;
        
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
        public float price_special {
            get {
                return this.price_specialField;
            }
            set {
                this.price_specialField = value;
            }
        }
        
        /// <remarks/>
        public int item_qty {
            get {
                return this.item_qtyField;
            }
            set {
                this.item_qtyField = value;
            }
        }
        
        /// <remarks/>
        public string remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        public float vk_netto {
            get {
                return this.vk_nettoField;
            }
            set {
                this.vk_nettoField = value;
            }
        }
    }
}
