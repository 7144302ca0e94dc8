/*
 * Classes that XmlSerializer uses to read four root answers: a search, price and availability, a
 * product specification and a distributor list. Each root's Ns constant names the namespace of its
 * XmlRoot and of every nested XmlType, so a document whose root element lies in another namespace
 * fails to deserialize. Repeated elements bind to arrays through XmlElement, so they sit directly
 * in their parent with no wrapping element. An absent element leaves its property null, or 0 for a
 * number.
 */
using System.Xml.Serialization;

// The answers of the Egis EBC XML interface, with the members the client reads. Each answer's
// elements stand in its own schema namespace.

namespace BradaVex.Services.Egis
{
    /// <summary>Body of an online check answer; the client reads none of it.</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class Body
    {
    }
}

namespace BradaVex.Services.Egis.SearchResponse
{
    [XmlType(AnonymousType = true, Namespace = Ns)]
    [XmlRoot(Namespace = Ns, IsNullable = false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SearchQueryResponse
    {
        /// <summary>
        /// The constant is internal so that the nested types' attributes can share it, and changing
        /// it changes what every type in this namespace accepts.
        /// </summary>
        internal const string Ns = "http://www.egis-online.de/EBC/schema/SearchQueryResponse";

        public SearchQueryResponseSearch Search { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SearchQueryResponse.Ns)]
    public class SearchQueryResponseSearch
    {
        /// <summary>
        /// Without XmlElement the serializer would expect a single Body element holding the items;
        /// here each Body element becomes one array entry.
        /// </summary>
        [XmlElement("Body")]
        public SearchQueryResponseSearchBody[] Body { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SearchQueryResponse.Ns)]
    public class SearchQueryResponseSearchBody
    {
        public ProductIdentification ProductIdentification { get; set; }
        /// <summary>
        /// This is null when the answer has no UnitPrice element.
        /// </summary>
        public UnitPrice UnitPrice { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SearchQueryResponse.Ns)]
    public class ProductIdentification
    {
        public string ProprietaryProductNumber { get; set; }
        public string ProprietaryProductDescription { get; set; }
        public string GlobalProductNumber { get; set; }
        public string ManufacturerName { get; set; }
        public string ManufacturerProductNumber { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = SearchQueryResponse.Ns)]
    public class UnitPrice
    {
        /// <summary>
        /// The value is read as xsd:decimal, with a point rather than a comma whatever the current
        /// culture, and text it cannot parse throws.
        /// </summary>
        public decimal PurchasePrice { get; set; }
        public string CurrencyCode { get; set; }
    }
}

namespace BradaVex.Services.Egis.PriceAndAvailab
{
    using BradaVex.Services.Services.Egis.BestPrice;

    [XmlType(AnonymousType = true, Namespace = Ns)]
    [XmlRoot(Namespace = Ns, IsNullable = false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PriceAndAvailabilityQueryResponse
    {
        /// <summary>
        /// This root has its own namespace, so Header and its children below are separate types
        /// from the same-named ones in ProductSpecification, although their shape is alike.
        /// </summary>
        internal const string Ns = "http://www.egis-online.de/EBC/schema/PriceAndAvailabilityQueryResponse";

        /// <summary>
        /// There is one entry per PriceAndAvailability element, so an answer covering several
        /// products gives several entries.
        /// </summary>
        [XmlElement("PriceAndAvailability")]
        public PriceAndAvailability[] PriceAndAvailability { get; set; }
    }

    /// <summary>The offers of the distributors (Body) for one product (Header).</summary>
    [XmlType(AnonymousType = true, Namespace = PriceAndAvailabilityQueryResponse.Ns)]
    public class PriceAndAvailability
    {
        public Header Header { get; set; }

        [XmlElement("Body")]
        public DistributorProductItem[] Body { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = PriceAndAvailabilityQueryResponse.Ns)]
    public class Header
    {
        public ProductReference ProductReference { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = PriceAndAvailabilityQueryResponse.Ns)]
    public class ProductReference
    {
        public ProprietaryProductIdentifier ProprietaryProductIdentifier { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = PriceAndAvailabilityQueryResponse.Ns)]
    public class ProprietaryProductIdentifier
    {
        /// <summary>
        /// This product number is the only member at the end of Header's chain, and each link in
        /// that chain is null when its element is absent.
        /// </summary>
        public string ProprietaryProductNumber { get; set; }
    }
}

namespace BradaVex.Services.Egis.ProductSpecification
{
    [XmlType(AnonymousType = true, Namespace = Ns)]
    [XmlRoot(Namespace = Ns, IsNullable = false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ProductSpecificationQueryResponse
    {
        internal const string Ns = "http://www.egis-online.de/EBC/schema/ProductSpecificationQueryResponse";

        [XmlElement("ProductSpecification")]
        public ProductSpecificationQueryResponseProductSpecification[] ProductSpecification { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = ProductSpecificationQueryResponse.Ns)]
    public class ProductSpecificationQueryResponseProductSpecification
    {
        public Header Header { get; set; }
        /// <summary>
        /// C# name lookup finds the Body of this namespace before the empty
        /// BradaVex.Services.Egis.Body, so here Body carries images and features.
        /// </summary>
        public Body Body { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = ProductSpecificationQueryResponse.Ns)]
    public class Header
    {
        public ProductReference ProductReference { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = ProductSpecificationQueryResponse.Ns)]
    public class ProductReference
    {
        public ProprietaryProductIdentifier ProprietaryProductIdentifier { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = ProductSpecificationQueryResponse.Ns)]
    public class ProprietaryProductIdentifier
    {
        public string ProprietaryProductNumber { get; set; }
    }

    /// <summary>Images (their address in the attribute source) and features of the product.</summary>
    [XmlType(AnonymousType = true, Namespace = ProductSpecificationQueryResponse.Ns)]
    public class Body
    {
        [XmlElement("AdditionalImages")]
        public AdditionalImages[] AdditionalImages { get; set; }

        /// <summary>
        /// Feature elements are kept in document order, each a Key and Value pair, and duplicate
        /// keys are kept as well.
        /// </summary>
        [XmlElement("Feature")]
        public Feature[] Feature { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = ProductSpecificationQueryResponse.Ns)]
    public class AdditionalImages
    {
        /// <summary>
        /// The value is read from an attribute named source on each AdditionalImages element, not
        /// from a child element; the lowercase property name is the attribute's name.
        /// </summary>
        [XmlAttribute]
        public string source { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = ProductSpecificationQueryResponse.Ns)]
    public class Feature
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}

namespace BradaVex.Services.Egis.Distributor
{
    /// <summary>Items holds the TransactionHeader first, then the DistributorList.</summary>
    [XmlType(AnonymousType = true, Namespace = Ns)]
    [XmlRoot(Namespace = Ns, IsNullable = false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DistributorListQueryResponse
    {
        internal const string Ns = "http://www.egis-online.de/EBC/schema/DistributorListQueryResponse";

        /// <summary>
        /// The two XmlElement attributes make Items a choice: each child's element name decides
        /// whether it becomes a TransactionHeader or a DistributorList object, in document order. A
        /// reader must therefore test each item's type and may find either kind missing.
        /// </summary>
        [XmlElement("TransactionHeader", typeof(DistributorListQueryResponseTransactionHeader))]
        [XmlElement("DistributorList", typeof(DistributorListQueryResponseDistributorList))]
        public object[] Items { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = DistributorListQueryResponse.Ns)]
    public class DistributorListQueryResponseTransactionHeader
    {
        public string VersionId { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = DistributorListQueryResponse.Ns)]
    public class DistributorListQueryResponseDistributorList
    {
        /// <summary>
        /// A DistributorList holds any number of DistributorDescription elements, and each one
        /// binds to one entry.
        /// </summary>
        [XmlElement("DistributorDescription")]
        public DistributorDescription[] DistributorDescription { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = DistributorListQueryResponse.Ns)]
    public class DistributorDescription
    {
        /// <summary>
        /// The identifier is kept as text as sent, so leading zeros survive.
        /// </summary>
        public string ProprietaryDistributorIdentifier { get; set; }

        /// <summary>
        /// A distributor may list several addresses, and when there are none the array is null
        /// rather than empty.
        /// </summary>
        [XmlElement("Address")]
        public Address[] Address { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = DistributorListQueryResponse.Ns)]
    public class Address
    {
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Name3 { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        /// <summary>
        /// The country code is kept as text and is not checked against any list.
        /// </summary>
        public string GlobalCountryCode { get; set; }
    }
}
