namespace BradaVex.Services.ITscope.Standard {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class product {
        
        private long puidField;
        
        private string eanField;
        
        private string manufacturerSKUField;
        
        private string icecatIdField;
        
        private string cnetIdField;
        
        private string bechlemIdField;
        
        private string eClassField;
        
        private long manufacturerIdField;
        
        private string manufacturerNameField;
        
        private string productNameWithManufacturerField;
        
        private string shortDescriptionField;
        
        private string longDescriptionField;
        
        private long productTypeIdField;
        
        private string productTypeGroupIdField;
        
        private string productTypeGroupNameField;
        
        private string productTypeNameField;
        
        private long attributeTypeId1Field;
        
        private bool attributeTypeId1FieldSpecified;
        
        private string attributeTypeName1Field;
        
        private long attributeTypeId2Field;
        
        private bool attributeTypeId2FieldSpecified;
        
        private string attributeTypeName2Field;
        
        private long attributeTypeId3Field;
        
        private bool attributeTypeId3FieldSpecified;
        
        private string attributeTypeName3Field;
        
        private long attributeTypeId4Field;
        
        private bool attributeTypeId4FieldSpecified;
        
        private string attributeTypeName4Field;
        
        private long attributeTypeId5Field;
        
        private bool attributeTypeId5FieldSpecified;
        
        private string attributeTypeName5Field;
        
        private string attributeValue1Field;
        
        private string attributeValue2Field;
        
        private string attributeValue3Field;
        
        private string attributeValue4Field;
        
        private string attributeValue5Field;
        
        private string productSubTypeIdField;
        
        private string productSubTypeField;
        
        private long productLineIdField;

        private bool productLineIdFieldSpecified;
        
        private string productLineField;
        
        private string productModelField;
        
        private double estimateGrossWeightField;

        private bool estimateGrossWeightFieldSpecified;
        
        private string grossDimXField;
        
        private string grossDimYField;
        
        private string grossDimZField;
        
        private string customsTariffNumberField;
        
        private string deeplinkField;
        
        private string standardHtmlDatasheetField;
        
        private string standardPdfDatasheetField;
        
        private string manufacturerSiteField;
        
        private string manufacturerDatasheetField;
        
        private string imageThumbField;
        
        private int imageThumbWidthField;

        private bool imageThumbWidthFieldSpecified;
        
        private int imageThumbHeightField;

        private bool imageThumbHeightFieldSpecified;
        
        private string image1Field;
        
        private int imageWidth1Field;

        private bool imageWidth1FieldSpecified;
        
        private int imageHeight1Field;

        private bool imageHeight1FieldSpecified;
        
        private string image2Field;
        
        private int imageWidth2Field;

        private bool imageWidth2FieldSpecified;
        
        private int imageHeight2Field;

        private bool imageHeight2FieldSpecified;
        
        private string image3Field;
        
        private int imageWidth3Field;

        private bool imageWidth3FieldSpecified;
        
        private int imageHeight3Field;

        private bool imageHeight3FieldSpecified;
        
        private string image4Field;
        
        private int imageWidth4Field;

        private bool imageWidth4FieldSpecified;
        
        private int imageHeight4Field;

        private bool imageHeight4FieldSpecified;
        
        private string image5Field;
        
        private int imageWidth5Field;

        private bool imageWidth5FieldSpecified;
        
        private int imageHeight5Field;

        private bool imageHeight5FieldSpecified;
        
        private string energyLabelField;
        
        private System.DateTime entryDateField;
        
        private int rankField;

        private bool rankFieldSpecified;
        
        private int qualificationField;

        private bool qualificationFieldSpecified;
        
        private string warrantyTextField;
        
        private string marketingTextField;
        
        private string htmlSpecsField;
        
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
        
        private long priceSupplierIdField;

        private bool priceSupplierIdFieldSpecified;
        
        private string priceSupplierNameField;
        
        private long priceSupplierItemIdField;

        private bool priceSupplierItemIdFieldSpecified;
        
        private string priceSupplierSKUField;
        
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
        
        private System.DateTime stockLastUpdateField;

        private bool stockLastUpdateFieldSpecified;
        
        private int aggregatedStatusField;
        
        private string aggregatedStatusTextField;
        
        private int aggregatedStockField;
        
        private int aggregatedSupplierItemsField;
        
        private supplierItem[] supplierItemsField;
        
        private attributeCluster[] attributeClustersField;
        
        private accessory[] accessoriesField;
        
        private string eClassV7Field;
        
        private string UNSPSCField;
        
        private string productNameField;
        
        private string colorFamilyIdField;
        
        private string colorFamilyField;
        
        private string combinedLengthAndGirthField;
        
        private string netWeightField;
        
        private string valueAddedTaxGermanyField;
        
        private string energyEfficiencyClassField;
        
        private string keySellingPointsField;
        
        private string packageContentsField;
        
        private string productFeaturesField;
        
        private string htmlMainSpecsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long puid {
            get {
                return this.puidField;
            }
            set {
                this.puidField = value;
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
        public string icecatId {
            get {
                return this.icecatIdField;
            }
            set {
                this.icecatIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cnetId {
            get {
                return this.cnetIdField;
            }
            set {
                this.cnetIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bechlemId {
            get {
                return this.bechlemIdField;
            }
            set {
                this.bechlemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eClass {
            get {
                return this.eClassField;
            }
            set {
                this.eClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long manufacturerId {
            get {
                return this.manufacturerIdField;
            }
            set {
                this.manufacturerIdField = value;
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
        public string productNameWithManufacturer {
            get {
                return this.productNameWithManufacturerField;
            }
            set {
                this.productNameWithManufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string shortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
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
        public long productTypeId {
            get {
                return this.productTypeIdField;
            }
            set {
                this.productTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productTypeGroupId {
            get {
                return this.productTypeGroupIdField;
            }
            set {
                this.productTypeGroupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productTypeGroupName {
            get {
                return this.productTypeGroupNameField;
            }
            set {
                this.productTypeGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productTypeName {
            get {
                return this.productTypeNameField;
            }
            set {
                this.productTypeNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long attributeTypeId1 {
            get {
                return this.attributeTypeId1Field;
            }
            set {
                this.attributeTypeId1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attributeTypeId1Specified {
            get {
                return this.attributeTypeId1FieldSpecified;
            }
            set {
                this.attributeTypeId1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeTypeName1 {
            get {
                return this.attributeTypeName1Field;
            }
            set {
                this.attributeTypeName1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long attributeTypeId2 {
            get {
                return this.attributeTypeId2Field;
            }
            set {
                this.attributeTypeId2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attributeTypeId2Specified {
            get {
                return this.attributeTypeId2FieldSpecified;
            }
            set {
                this.attributeTypeId2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeTypeName2 {
            get {
                return this.attributeTypeName2Field;
            }
            set {
                this.attributeTypeName2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long attributeTypeId3 {
            get {
                return this.attributeTypeId3Field;
            }
            set {
                this.attributeTypeId3Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attributeTypeId3Specified {
            get {
                return this.attributeTypeId3FieldSpecified;
            }
            set {
                this.attributeTypeId3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeTypeName3 {
            get {
                return this.attributeTypeName3Field;
            }
            set {
                this.attributeTypeName3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long attributeTypeId4 {
            get {
                return this.attributeTypeId4Field;
            }
            set {
                this.attributeTypeId4Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attributeTypeId4Specified {
            get {
                return this.attributeTypeId4FieldSpecified;
            }
            set {
                this.attributeTypeId4FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeTypeName4 {
            get {
                return this.attributeTypeName4Field;
            }
            set {
                this.attributeTypeName4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long attributeTypeId5 {
            get {
                return this.attributeTypeId5Field;
            }
            set {
                this.attributeTypeId5Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attributeTypeId5Specified {
            get {
                return this.attributeTypeId5FieldSpecified;
            }
            set {
                this.attributeTypeId5FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeTypeName5 {
            get {
                return this.attributeTypeName5Field;
            }
            set {
                this.attributeTypeName5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeValue1 {
            get {
                return this.attributeValue1Field;
            }
            set {
                this.attributeValue1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeValue2 {
            get {
                return this.attributeValue2Field;
            }
            set {
                this.attributeValue2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeValue3 {
            get {
                return this.attributeValue3Field;
            }
            set {
                this.attributeValue3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeValue4 {
            get {
                return this.attributeValue4Field;
            }
            set {
                this.attributeValue4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string attributeValue5 {
            get {
                return this.attributeValue5Field;
            }
            set {
                this.attributeValue5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productSubTypeId {
            get {
                return this.productSubTypeIdField;
            }
            set {
                this.productSubTypeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productSubType {
            get {
                return this.productSubTypeField;
            }
            set {
                this.productSubTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long productLineId {
            get {
                return this.productLineIdField;
            }
            set {
                this.productLineIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productLineIdSpecified {
            get {
                return this.productLineIdFieldSpecified;
            }
            set {
                this.productLineIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productLine {
            get {
                return this.productLineField;
            }
            set {
                this.productLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productModel {
            get {
                return this.productModelField;
            }
            set {
                this.productModelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double estimateGrossWeight {
            get {
                return this.estimateGrossWeightField;
            }
            set {
                this.estimateGrossWeightField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estimateGrossWeightSpecified {
            get {
                return this.estimateGrossWeightFieldSpecified;
            }
            set {
                this.estimateGrossWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grossDimX {
            get {
                return this.grossDimXField;
            }
            set {
                this.grossDimXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grossDimY {
            get {
                return this.grossDimYField;
            }
            set {
                this.grossDimYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grossDimZ {
            get {
                return this.grossDimZField;
            }
            set {
                this.grossDimZField = value;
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
        public string deeplink {
            get {
                return this.deeplinkField;
            }
            set {
                this.deeplinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string standardHtmlDatasheet {
            get {
                return this.standardHtmlDatasheetField;
            }
            set {
                this.standardHtmlDatasheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string standardPdfDatasheet {
            get {
                return this.standardPdfDatasheetField;
            }
            set {
                this.standardPdfDatasheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manufacturerSite {
            get {
                return this.manufacturerSiteField;
            }
            set {
                this.manufacturerSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string manufacturerDatasheet {
            get {
                return this.manufacturerDatasheetField;
            }
            set {
                this.manufacturerDatasheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imageThumb {
            get {
                return this.imageThumbField;
            }
            set {
                this.imageThumbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageThumbWidth {
            get {
                return this.imageThumbWidthField;
            }
            set {
                this.imageThumbWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageThumbWidthSpecified {
            get {
                return this.imageThumbWidthFieldSpecified;
            }
            set {
                this.imageThumbWidthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageThumbHeight {
            get {
                return this.imageThumbHeightField;
            }
            set {
                this.imageThumbHeightField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageThumbHeightSpecified {
            get {
                return this.imageThumbHeightFieldSpecified;
            }
            set {
                this.imageThumbHeightFieldSpecified = value;
            }
        }

        public string imageHighRes1  { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageWidth1 {
            get {
                return this.imageWidth1Field;
            }
            set {
                this.imageWidth1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageWidth1Specified {
            get {
                return this.imageWidth1FieldSpecified;
            }
            set {
                this.imageWidth1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageHeight1 {
            get {
                return this.imageHeight1Field;
            }
            set {
                this.imageHeight1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageHeight1Specified {
            get {
                return this.imageHeight1FieldSpecified;
            }
            set {
                this.imageHeight1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image2 {
            get {
                return this.image2Field;
            }
            set {
                this.image2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageWidth2 {
            get {
                return this.imageWidth2Field;
            }
            set {
                this.imageWidth2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageWidth2Specified {
            get {
                return this.imageWidth2FieldSpecified;
            }
            set {
                this.imageWidth2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageHeight2 {
            get {
                return this.imageHeight2Field;
            }
            set {
                this.imageHeight2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageHeight2Specified {
            get {
                return this.imageHeight2FieldSpecified;
            }
            set {
                this.imageHeight2FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image3 {
            get {
                return this.image3Field;
            }
            set {
                this.image3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageWidth3 {
            get {
                return this.imageWidth3Field;
            }
            set {
                this.imageWidth3Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageWidth3Specified {
            get {
                return this.imageWidth3FieldSpecified;
            }
            set {
                this.imageWidth3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageHeight3 {
            get {
                return this.imageHeight3Field;
            }
            set {
                this.imageHeight3Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageHeight3Specified {
            get {
                return this.imageHeight3FieldSpecified;
            }
            set {
                this.imageHeight3FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image4 {
            get {
                return this.image4Field;
            }
            set {
                this.image4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageWidth4 {
            get {
                return this.imageWidth4Field;
            }
            set {
                this.imageWidth4Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageWidth4Specified {
            get {
                return this.imageWidth4FieldSpecified;
            }
            set {
                this.imageWidth4FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageHeight4 {
            get {
                return this.imageHeight4Field;
            }
            set {
                this.imageHeight4Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageHeight4Specified {
            get {
                return this.imageHeight4FieldSpecified;
            }
            set {
                this.imageHeight4FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string image5 {
            get {
                return this.image5Field;
            }
            set {
                this.image5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageWidth5 {
            get {
                return this.imageWidth5Field;
            }
            set {
                this.imageWidth5Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageWidth5Specified {
            get {
                return this.imageWidth5FieldSpecified;
            }
            set {
                this.imageWidth5FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int imageHeight5 {
            get {
                return this.imageHeight5Field;
            }
            set {
                this.imageHeight5Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageHeight5Specified {
            get {
                return this.imageHeight5FieldSpecified;
            }
            set {
                this.imageHeight5FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string energyLabel {
            get {
                return this.energyLabelField;
            }
            set {
                this.energyLabelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime entryDate {
            get {
                return this.entryDateField;
            }
            set {
                this.entryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int rank {
            get {
                return this.rankField;
            }
            set {
                this.rankField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rankSpecified {
            get {
                return this.rankFieldSpecified;
            }
            set {
                this.rankFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qualification {
            get {
                return this.qualificationField;
            }
            set {
                this.qualificationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qualificationSpecified {
            get {
                return this.qualificationFieldSpecified;
            }
            set {
                this.qualificationFieldSpecified = value;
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
        public string marketingText {
            get {
                return this.marketingTextField;
            }
            set {
                this.marketingTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string htmlSpecs {
            get {
                return this.htmlSpecsField;
            }
            set {
                this.htmlSpecsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double recommendedRetailPriceNet {
            get {
                return this.recommendedRetailPriceNetField;
            }
            set {
                this.recommendedRetailPriceNetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recommendedRetailPriceNetSpecified {
            get {
                return this.recommendedRetailPriceNetFieldSpecified;
            }
            set {
                this.recommendedRetailPriceNetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal priceCalc {
            get {
                return this.priceCalcField;
            }
            set {
                this.priceCalcField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceCalcSpecified {
            get {
                return this.priceCalcFieldSpecified;
            }
            set {
                this.priceCalcFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal priceCalcVat {
            get {
                return this.priceCalcVatField;
            }
            set {
                this.priceCalcVatField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceCalcVatSpecified {
            get {
                return this.priceCalcVatFieldSpecified;
            }
            set {
                this.priceCalcVatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime priceLastUpdate {
            get {
                return this.priceLastUpdateField;
            }
            set {
                this.priceLastUpdateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceLastUpdateSpecified {
            get {
                return this.priceLastUpdateFieldSpecified;
            }
            set {
                this.priceLastUpdateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long priceSupplierId {
            get {
                return this.priceSupplierIdField;
            }
            set {
                this.priceSupplierIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSupplierIdSpecified {
            get {
                return this.priceSupplierIdFieldSpecified;
            }
            set {
                this.priceSupplierIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string priceSupplierName {
            get {
                return this.priceSupplierNameField;
            }
            set {
                this.priceSupplierNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long priceSupplierItemId {
            get {
                return this.priceSupplierItemIdField;
            }
            set {
                this.priceSupplierItemIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSupplierItemIdSpecified {
            get {
                return this.priceSupplierItemIdFieldSpecified;
            }
            set {
                this.priceSupplierItemIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string priceSupplierSKU {
            get {
                return this.priceSupplierSKUField;
            }
            set {
                this.priceSupplierSKUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stockSupplierText {
            get {
                return this.stockSupplierTextField;
            }
            set {
                this.stockSupplierTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stockStatusText {
            get {
                return this.stockStatusTextField;
            }
            set {
                this.stockStatusTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        public System.DateTime stockLastUpdate {
            get {
                return this.stockLastUpdateField;
            }
            set {
                this.stockLastUpdateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stockLastUpdateSpecified {
            get {
                return this.stockLastUpdateFieldSpecified;
            }
            set {
                this.stockLastUpdateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int aggregatedStatus {
            get {
                return this.aggregatedStatusField;
            }
            set {
                this.aggregatedStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aggregatedStatusText {
            get {
                return this.aggregatedStatusTextField;
            }
            set {
                this.aggregatedStatusTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int aggregatedStock {
            get {
                return this.aggregatedStockField;
            }
            set {
                this.aggregatedStockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int aggregatedSupplierItems {
            get {
                return this.aggregatedSupplierItemsField;
            }
            set {
                this.aggregatedSupplierItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public supplierItem[] supplierItems {
            get {
                return this.supplierItemsField;
            }
            set {
                this.supplierItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public attributeCluster[] attributeClusters {
            get {
                return this.attributeClustersField;
            }
            set {
                this.attributeClustersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public accessory[] accessories {
            get {
                return this.accessoriesField;
            }
            set {
                this.accessoriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eClassV7 {
            get {
                return this.eClassV7Field;
            }
            set {
                this.eClassV7Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UNSPSC {
            get {
                return this.UNSPSCField;
            }
            set {
                this.UNSPSCField = value;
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
        public string colorFamilyId {
            get {
                return this.colorFamilyIdField;
            }
            set {
                this.colorFamilyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string colorFamily {
            get {
                return this.colorFamilyField;
            }
            set {
                this.colorFamilyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string combinedLengthAndGirth {
            get {
                return this.combinedLengthAndGirthField;
            }
            set {
                this.combinedLengthAndGirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string netWeight {
            get {
                return this.netWeightField;
            }
            set {
                this.netWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valueAddedTaxGermany {
            get {
                return this.valueAddedTaxGermanyField;
            }
            set {
                this.valueAddedTaxGermanyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string energyEfficiencyClass {
            get {
                return this.energyEfficiencyClassField;
            }
            set {
                this.energyEfficiencyClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string keySellingPoints {
            get {
                return this.keySellingPointsField;
            }
            set {
                this.keySellingPointsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string packageContents {
            get {
                return this.packageContentsField;
            }
            set {
                this.packageContentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productFeatures {
            get {
                return this.productFeaturesField;
            }
            set {
                this.productFeaturesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string htmlMainSpecs {
            get {
                return this.htmlMainSpecsField;
            }
            set {
                this.htmlMainSpecsField = value;
            }
        }
    }
}
