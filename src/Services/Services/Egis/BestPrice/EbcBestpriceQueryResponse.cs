using System.Xml.Serialization;

namespace BradaVex.Services.Services.Egis.BestPrice;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse", IsNullable = false)]
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public class DistributorProductItem {
    private DistributorDescription distributorDescriptionField;

    private ProductIdentification productIdentificationField;

    private Quantity quantityField;

    private UnitPrice unitPriceField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public DistributorDescription DistributorDescription {
        get {
            return this.distributorDescriptionField;
        }
        set {
            this.distributorDescriptionField = value;
        }
    }

    /// <remarks/>
    public ProductIdentification ProductIdentification {
        get {
            return this.productIdentificationField;
        }
        set {
            this.productIdentificationField = value;
        }
    }

    /// <remarks/>
    public Quantity Quantity {
        get {
            return this.quantityField;
        }
        set {
            this.quantityField = value;
        }
    }

    /// <remarks/>
    public UnitPrice UnitPrice {
        get {
            return this.unitPriceField;
        }
        set {
            this.unitPriceField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse", IsNullable = true)]
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public class DistributorDescription {
    private string distributorNameField;

    private string proprietaryDistributorIdentifierField;

    /// <remarks/>
    public string DistributorName {
        get {
            return this.distributorNameField;
        }
        set {
            this.distributorNameField = value;
        }
    }

    /// <remarks/>
    public string ProprietaryDistributorIdentifier {
        get {
            return this.proprietaryDistributorIdentifierField;
        }
        set {
            this.proprietaryDistributorIdentifierField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse", IsNullable = false)]
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public class ProductIdentification {
    private string distributorProductNumberField;

    private string productDescriptionField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string DistributorProductNumber {
        get {
            return this.distributorProductNumberField;
        }
        set {
            this.distributorProductNumberField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string ProductDescription {
        get {
            return this.productDescriptionField;
        }
        set {
            this.productDescriptionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse", IsNullable = false)]
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public class Quantity {
    private int availableQuantityField;

    private System.DateTime? dateTimeField;

    /// <remarks/>
    public int AvailableQuantity {
        get {
            return this.availableQuantityField;
        }
        set {
            this.availableQuantityField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public System.DateTime? DateTime {
        get {
            return this.dateTimeField;
        }
        set {
            this.dateTimeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.egis-online.de/EBC/schema/BestpriceQueryResponse", IsNullable = false)]
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
public class UnitPrice {
    private decimal? purchasePriceField;

    private decimal? recommendSellingPriceField;

    private decimal? netSalesPriceField;

    private decimal? retailPriceField;

    private string currencyCodeField;

    private System.DateTime? dateTimeField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public decimal? PurchasePrice {
        get {
            return this.purchasePriceField;
        }
        set {
            this.purchasePriceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public decimal? RecommendSellingPrice {
        get {
            return this.recommendSellingPriceField;
        }
        set {
            this.recommendSellingPriceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public decimal? NetSalesPrice {
        get {
            return this.netSalesPriceField;
        }
        set {
            this.netSalesPriceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public decimal? RetailPrice {
        get {
            return this.retailPriceField;
        }
        set {
            this.retailPriceField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string CurrencyCode {
        get {
            return this.currencyCodeField;
        }
        set {
            this.currencyCodeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public System.DateTime? DateTime {
        get {
            return this.dateTimeField;
        }
        set {
            this.dateTimeField = value;
        }
    }
}
