namespace BradaVex.Services.ITscope.Standard {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class supplierItem {
        
        private long idField;
        
        private string eanField;
        
        private string manufacturerSKUField;
        
        private string supplierSKUField;
        
        private long supplierIdField;
        
        private string supplierNameField;
        
        private string manufacturerNameField;
        
        private string productNameField;
        
        private string longDescriptionField;
        
        private int conditionIdField;
        
        private string conditionNameField;
        
        private bool eolProductField;
        
        private int matchQualityField;
        
        private bool eanValidField;
        
        private bool specialOfferField;
        
        private string promotionField;
        
        private int vatField;
        
        private bool vatFieldSpecified;
        
        private double copyrightLevyField;
        
        private bool copyrightLevyFieldSpecified;
        
        private string customsTariffNumberField;
        
        private string countryOfOriginField;
        
        private double grossDimXField;
        
        private bool grossDimXFieldSpecified;
        
        private double grossDimYField;
        
        private bool grossDimYFieldSpecified;
        
        private double grossDimZField;
        
        private bool grossDimZFieldSpecified;
        
        private string warrantyTextField;
        
        private string deeplinkField; 

        private double recommendedRetailPriceNetField;

        private bool recommendedRetailPriceNetFieldSpecified;

        private decimal priceField;

        private bool priceFieldSpecified;

        private decimal priceCalcField;

        private bool priceCalcFieldSpecified;

        private string currencyCodeField;

        private decimal priceCalcVatField;

        private bool priceCalcVatFieldSpecified;

        private System.DateTime priceLastUpdateField;

        private bool priceLastUpdateFieldSpecified;

        private string stockSupplierTextField;

        private int stockStatusField;

        private bool stockStatusFieldSpecified;

        private string stockStatusTextField;

        private int stockField;

        private bool stockFieldSpecified;

        private int externalStockField;

        private bool externalStockFieldSpecified;

        private int incomingStockField;

        private bool incomingStockFieldSpecified;

        private System.DateTime stockAvailabilityDateField;

        private bool stockAvailabilityDateFieldSpecified;

        private System.DateTime lastStockUpdateField;

        private bool lastStockUpdateFieldSpecified;

        private string contractTypeIdField;

        private string contractTypeNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manufacturerSKU {
            get {
                return this.manufacturerSKUField;
            }
            set {
                this.manufacturerSKUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string supplierSKU {
            get {
                return this.supplierSKUField;
            }
            set {
                this.supplierSKUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long supplierId {
            get {
                return this.supplierIdField;
            }
            set {
                this.supplierIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string supplierName {
            get {
                return this.supplierNameField;
            }
            set {
                this.supplierNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string longDescription {
            get {
                return this.longDescriptionField;
            }
            set {
                this.longDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int conditionId {
            get {
                return this.conditionIdField;
            }
            set {
                this.conditionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string conditionName {
            get {
                return this.conditionNameField;
            }
            set {
                this.conditionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool eolProduct {
            get {
                return this.eolProductField;
            }
            set {
                this.eolProductField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int matchQuality {
            get {
                return this.matchQualityField;
            }
            set {
                this.matchQualityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool eanValid {
            get {
                return this.eanValidField;
            }
            set {
                this.eanValidField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool specialOffer {
            get {
                return this.specialOfferField;
            }
            set {
                this.specialOfferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string promotion {
            get {
                return this.promotionField;
            }
            set {
                this.promotionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vatSpecified {
            get {
                return this.vatFieldSpecified;
            }
            set {
                this.vatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double copyrightLevy {
            get {
                return this.copyrightLevyField;
            }
            set {
                this.copyrightLevyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool copyrightLevySpecified {
            get {
                return this.copyrightLevyFieldSpecified;
            }
            set {
                this.copyrightLevyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string customsTariffNumber {
            get {
                return this.customsTariffNumberField;
            }
            set {
                this.customsTariffNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string countryOfOrigin {
            get {
                return this.countryOfOriginField;
            }
            set {
                this.countryOfOriginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grossDimX {
            get {
                return this.grossDimXField;
            }
            set {
                this.grossDimXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossDimXSpecified {
            get {
                return this.grossDimXFieldSpecified;
            }
            set {
                this.grossDimXFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grossDimY {
            get {
                return this.grossDimYField;
            }
            set {
                this.grossDimYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossDimYSpecified {
            get {
                return this.grossDimYFieldSpecified;
            }
            set {
                this.grossDimYFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grossDimZ {
            get {
                return this.grossDimZField;
            }
            set {
                this.grossDimZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossDimZSpecified {
            get {
                return this.grossDimZFieldSpecified;
            }
            set {
                this.grossDimZFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warrantyText {
            get {
                return this.warrantyTextField;
            }
            set {
                this.warrantyTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deeplink {
            get {
                return this.deeplinkField;
            }
            set {
                this.deeplinkField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double recommendedRetailPriceNet
        {
            get
            {
                return this.recommendedRetailPriceNetField;
            }
            set
            {
                this.recommendedRetailPriceNetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recommendedRetailPriceNetSpecified
        {
            get
            {
                return this.recommendedRetailPriceNetFieldSpecified;
            }
            set
            {
                this.recommendedRetailPriceNetFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal price
        {
            get
            {
                return this.priceField;
            }
            set
            {
                this.priceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSpecified
        {
            get
            {
                return this.priceFieldSpecified;
            }
            set
            {
                this.priceFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal priceCalc
        {
            get
            {
                return this.priceCalcField;
            }
            set
            {
                this.priceCalcField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceCalcSpecified
        {
            get
            {
                return this.priceCalcFieldSpecified;
            }
            set
            {
                this.priceCalcFieldSpecified = value;
            }
        }


        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal priceCalcVat
        {
            get
            {
                return this.priceCalcVatField;
            }
            set
            {
                this.priceCalcVatField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceCalcVatSpecified
        {
            get
            {
                return this.priceCalcVatFieldSpecified;
            }
            set
            {
                this.priceCalcVatFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime priceLastUpdate
        {
            get
            {
                return this.priceLastUpdateField;
            }
            set
            {
                this.priceLastUpdateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceLastUpdateSpecified
        {
            get
            {
                return this.priceLastUpdateFieldSpecified;
            }
            set
            {
                this.priceLastUpdateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stockSupplierText {
            get {
                return this.stockSupplierTextField;
            }
            set {
                this.stockSupplierTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stockStatus {
            get {
                return this.stockStatusField;
            }
            set {
                this.stockStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stockStatusSpecified {
            get {
                return this.stockStatusFieldSpecified;
            }
            set {
                this.stockStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stockStatusText {
            get {
                return this.stockStatusTextField;
            }
            set {
                this.stockStatusTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stockSpecified {
            get {
                return this.stockFieldSpecified;
            }
            set {
                this.stockFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int externalStock {
            get {
                return this.externalStockField;
            }
            set {
                this.externalStockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool externalStockSpecified {
            get {
                return this.externalStockFieldSpecified;
            }
            set {
                this.externalStockFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int incomingStock {
            get {
                return this.incomingStockField;
            }
            set {
                this.incomingStockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingStockSpecified {
            get {
                return this.incomingStockFieldSpecified;
            }
            set {
                this.incomingStockFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime stockAvailabilityDate {
            get {
                return this.stockAvailabilityDateField;
            }
            set {
                this.stockAvailabilityDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stockAvailabilityDateSpecified {
            get {
                return this.stockAvailabilityDateFieldSpecified;
            }
            set {
                this.stockAvailabilityDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime lastStockUpdate {
            get {
                return this.lastStockUpdateField;
            }
            set {
                this.lastStockUpdateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastStockUpdateSpecified {
            get {
                return this.lastStockUpdateFieldSpecified;
            }
            set {
                this.lastStockUpdateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contractTypeId {
            get {
                return this.contractTypeIdField;
            }
            set {
                this.contractTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contractTypeName {
            get {
                return this.contractTypeNameField;
            }
            set {
                this.contractTypeNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class logEntry {
        
        private long idField;
        
        private string causeField;
        
        private string eventidField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cause
        {
            get
            {
                return this.causeField;
            }
            set
            {
                this.causeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eventid {
            get {
                return this.eventidField;
            }
            set {
                this.eventidField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class accessory {
        
        private long referencedProductIdField;

        private bool referencedProductIdFieldSpecified;
        
        private int typeIdField;

        private bool typeIdFieldSpecified;
        
        private string typeField;

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long referencedProductId
        {
            get
            {
                return this.referencedProductIdField;
            }
            set
            {
                this.referencedProductIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool referencedProductIdSpecified
        {
            get
            {
                return this.referencedProductIdFieldSpecified;
            }
            set
            {
                this.referencedProductIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int typeId
        {
            get
            {
                return this.typeIdField;
            }
            set
            {
                this.typeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeIdSpecified
        {
            get
            {
                return this.typeIdFieldSpecified;
            }
            set
            {
                this.typeIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class attributeCluster
    {

        private long idField;

        private bool idFieldSpecified;

        private long productTypeIdField;

        private bool productTypeIdFieldSpecified;

        private string productTypeNameField;

        private string attributeTypeNameField;

        private string attributeTypeGroupNameField;

        private string nameField;

        private long rankField;

        private bool rankFieldSpecified;

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified
        {
            get
            {
                return this.idFieldSpecified;
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long productTypeId
        {
            get
            {
                return this.productTypeIdField;
            }
            set
            {
                this.productTypeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productTypeIdSpecified
        {
            get
            {
                return this.productTypeIdFieldSpecified;
            }
            set
            {
                this.productTypeIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productTypeName
        {
            get
            {
                return this.productTypeNameField;
            }
            set
            {
                this.productTypeNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeTypeName
        {
            get
            {
                return this.attributeTypeNameField;
            }
            set
            {
                this.attributeTypeNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeTypeGroupName
        {
            get
            {
                return this.attributeTypeGroupNameField;
            }
            set
            {
                this.attributeTypeGroupNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long rank
        {
            get
            {
                return this.rankField;
            }
            set
            {
                this.rankField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rankSpecified
        {
            get
            {
                return this.rankFieldSpecified;
            }
            set
            {
                this.rankFieldSpecified = value;
            }
        }
    }
}
