using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Text;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using BradaVex.Services.Egis.SearchResponse;
using BradaVex.Services.Egis.PriceAndAvailab;
using System.Collections;
using BradaVex.Models;
using BradaVex.Services.Egis.ProductSpecification;
using BradaVex.Services.Egis.Distributor;

namespace BradaVex.Services.Egis
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Runtime.InteropServices.ProgId("BradaVex.Services.Egis.Client")]
    [System.Runtime.InteropServices.Guid("746E7BE4-C493-4155-A71A-F0B79E1B61FB")]

    public class Client : Base
    {
        public String BaseUrl { get; set; }
        public String User { get; set; }
        public String Pass { get; set; }
        public String SearchTerm { get; set; }
        public String LastResponse { get; set; }
        public bool OnlyActive { get; set; }
        public bool OnlyStocked { get; set; }
        public bool OnlyInDescription { get; set; }
        public decimal MinPrice { get; set; }
        public decimal MaxPrice { get; set; }
        [System.Runtime.InteropServices.ComVisible(false)]
        public List<AEL> SearchResultList { get; private set; }
        [System.Runtime.InteropServices.ComVisible(false)]
        public List<Lief> DistributorsList { get; private set; }

        public String GetSearchResults()
        {
            try
            {
                GetDistributors();
                var root = new XElement("SearchQuery",
                    new XElement("TransactionHeader",
                        new XElement("VersionId", "1.00"),
                        new XElement("GenerationDateTime", GetGenerationDateTimeString()),
                        new XElement("ERP", "Example Vendor"),
                        new XElement("Login", User),
                        new XElement("Password", Pass)
                    ),
                    new XElement("Search",
                        new XElement("Query",
                            new XElement("SearchTerm", SearchTerm),
                            new XElement("SearchOptions",
                                new XElement("OnlyActive", OnlyActive),
                                new XElement("OnlyStocked", OnlyStocked),
                                new XElement("OnlyInDescription", OnlyInDescription),
                                new XElement("MinPrice", MinPrice),
                                new XElement("MaxPrice", MaxPrice)
                            )
                        )
                    )
                );
                String xmlData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine + root.ToString();
                LastResponse = SendXMLPostData(xmlData, this.BaseUrl.TrimEnd('/') + "/searchQuery");
                var result = (SearchQueryResponse)DeserializeObject(LastResponse, typeof(SearchQueryResponse));
                SearchResultList = new List<Models.AEL>();
                if (result?.Search?.Body != null)
                {
                    foreach (var it in result.Search.Body)
                    {
                        SearchResultList.Add(new Models.AEL()
                        {
                            Aregisid = it.ProductIdentification.ProprietaryProductNumber,
                            Arben = it.ProductIdentification.ProprietaryProductDescription,
                            Areancode = it.ProductIdentification.GlobalProductNumber,
                            Arkzselekt = it.ProductIdentification.ManufacturerName,
                            PurchasePrice = it.UnitPrice.PurchasePrice,
                            Arherstnr = it.ProductIdentification.ManufacturerProductNumber,
                            CurrencyCode = it.UnitPrice.CurrencyCode
                        });
                    }
                    var identifier = SearchResultList.Select(x => x.Aregisid).ToArray();
                    TryLoadDistributorDetails(identifier);
                    TryLoadProductDetails(identifier);
                }
            }
            catch (System.Exception ex)
            {
                var fehlerCode = "unknown";
                var fehlerMessage = ex.Message;
                var fehlerDescription = ex.StackTrace;
                try
                {
                    if (LastResponse?.Length > 0)
                    {
                        var exceptionList = XDocument.Parse(LastResponse).Descendants("Exception");
                        if (exceptionList != null)
                        {
                            fehlerCode = exceptionList.First().Element("ErrorNumber").Value;
                            fehlerMessage = exceptionList.First().Element("ErrorMessage").Value;
                            fehlerDescription = exceptionList.First().Element("ErrorDescription").Value;
                        }
                    }
                }
                catch
                {
                }
                return new XElement("Fehler",
                    new XElement("Code", fehlerCode),
                    new XElement("Message", fehlerMessage),
                    new XElement("Description", fehlerDescription),
                    new XElement("Stack", ex.StackTrace),
                    new XElement("Url", BaseUrl),
                    new XElement("Pass", "***"),
                    new XElement("XML", LastResponse)
                ).ToString();
            }
            return SerializeObject(SearchResultList, typeof(List<Models.AEL>));
        }

        void TryLoadDistributorDetails(String[] identifier)
        {
            var identifierListGroup = new List<List<String>>();
            var splitListSize = 10;
            var identifierList = identifier.ToList();
            for (var i = 0; i < identifierList.Count; i += splitListSize)
            {
                identifierListGroup.Add(identifierList.GetRange(i, Math.Min(splitListSize, identifierList.Count - i)));
            }
            foreach (var il in identifierListGroup)
            {
                var proprietaryProductIdentifierXmlArrray = new XElement("ProprietaryProductIdentifier");
                foreach (var i in il)
                {
                    proprietaryProductIdentifierXmlArrray.Add(new XElement("ProprietaryProductNumber", i));
                }
                var root = new XElement("PriceAndAvailabilityQuery",
                    new XElement("TransactionHeader",
                        new XElement("VersionId", "1.00"),
                        new XElement("GenerationDateTime", GetGenerationDateTimeString()),
                        new XElement("ERP", "ERP"),
                        new XElement("Login", User),
                        new XElement("Password", Pass)
                    ),
                    new XElement("PriceAndAvailability",
                        new XElement("Query",
                            new XElement("ProductReference",
                                new XElement(proprietaryProductIdentifierXmlArrray)
                            )
                        )
                    )
                );
                String xmlData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine + root.ToString();
                var result = (PriceAndAvailabilityQueryResponse)DeserializeObject(SendXMLPostData(xmlData, this.BaseUrl.TrimEnd('/') + "/priceAndAvailabilityQuery"), typeof(PriceAndAvailabilityQueryResponse));
                foreach (var resultItem in result.PriceAndAvailability)
                {
                    var searchListIndex = SearchResultList.ToList().FindIndex(x => x.Aregisid.Equals(resultItem.Header.ProductReference.ProprietaryProductIdentifier.ProprietaryProductNumber));
                    if (searchListIndex > -1)
                    {
                        SearchResultList[searchListIndex].AelLiefList = new List<AelLief>();
                        SearchResultList[searchListIndex].AelLiefCount = resultItem.Body.Length;
                    }
                    foreach (var detail in resultItem.Body)
                    {
                        var item = new AelLief()
                        {
                            Albestnr = detail.ProductIdentification.DistributorProductNumber,
                            Alliefbest = (decimal)detail.Quantity.AvailableQuantity,
                            Alekpreis = detail.UnitPrice.NetSalesPrice.Value
                        };
                        item.Lieferant = new Lief();
                        var distributorListIndex = DistributorsList.ToList().FindIndex(x => x.Lfegislfnr.Equals(detail.DistributorDescription.ProprietaryDistributorIdentifier));
                        if (distributorListIndex > -1)
                        {
                            item.Lieferant = DistributorsList[distributorListIndex];
                        }
                        if (searchListIndex > -1)
                        {
                            SearchResultList[searchListIndex].AelLiefList.Add(item);
                        }
                    }
                }
            }

        }
        void GetDistributors()
        {
            if (DistributorsList == null)
            {
                var root = new XElement("DistributorListQuery",
                    new XElement("TransactionHeader",
                        new XElement("VersionId", "1.00"),
                        new XElement("GenerationDateTime", GetGenerationDateTimeString()),
                        new XElement("ERP", "ERP"),
                        new XElement("Login", User),
                        new XElement("Password", Pass)
                    )
                );
                String xmlData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine + root.ToString();
                LastResponse = SendXMLPostData(xmlData, this.BaseUrl.TrimEnd('/') + "/distributorListQuery");
                var result = (DistributorListQueryResponse)DeserializeObject(LastResponse, typeof(DistributorListQueryResponse));
                DistributorsList = new List<Lief>();
                foreach (var item in  ((DistributorListQueryResponseDistributorList)result.Items[1]).DistributorDescription)
                {
                    var item2 = new Lief() { Lfegislfnr = item.ProprietaryDistributorIdentifier };
                    item2.AdressenListe = new List<ADRESSEN>();
                    foreach (var item3 in item.Address.ToList())
                    {
                        var item4 = new ADRESSEN();
                        item4.Adname1 = item3.Name1;
                        if (item3.Name2 !=  null)
                        {
                            item4.Adname2 = item3.Name2;
                        }
                        if (item3.Name3 != null)
                        {
                            item4.Adname3 = item3.Name3;
                        }
                        item4.Adort = item3.City;
                        item4.Adplz = item3.PostalCode;
                        item4.Adstrasse = item3.Street;
                        item4.Adlandkz = item3.GlobalCountryCode;
                        item2.AdressenListe.Add(item4);
                    }
                    DistributorsList.Add(item2);
                }
            }
        }
        void TryLoadProductDetails(String[] identifier)
        {
            var identifierListGroup = new List<List<String>>();
            var splitListSize = 5;
            var identifierList = identifier.ToList();
            for (var i = 0; i < identifierList.Count; i += splitListSize)
            {
                identifierListGroup.Add(identifierList.GetRange(i, Math.Min(splitListSize, identifierList.Count - i)));
            }
            foreach (var il in identifierListGroup)
            {
                var proprietaryProductIdentifierXmlArrray = new XElement("ProprietaryProductIdentifier");
                foreach (var i in il)
                {
                    proprietaryProductIdentifierXmlArrray.Add(new XElement("ProprietaryProductNumber", i));
                }
                var root = new XElement("ProductSpecificationQuery",
                    new XElement("TransactionHeader",
                        new XElement("VersionId", "1.00"),
                        new XElement("GenerationDateTime", GetGenerationDateTimeString()),
                        new XElement("ERP", "ERP"),
                        new XElement("Login", User),
                        new XElement("Password", Pass)
                    ),
                    new XElement("ProductSpecification",
                        new XElement("Query",
                            new XElement("ProductReference",
                                new XElement(proprietaryProductIdentifierXmlArrray)
                            )
                        )
                    )
                );
                String xmlData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine + root.ToString();
                var resultXml = SendXMLPostData(xmlData, this.BaseUrl.TrimEnd('/') + "/productSpecificationQuery");
                ProductSpecificationQueryResponse result = null;
                try
                {
                    result = (ProductSpecificationQueryResponse)DeserializeObject(resultXml, typeof(ProductSpecificationQueryResponse));
                }
                catch
                {
                    continue;
                }
                var specificationArticleNbrList = new List<AELMERK>();
                foreach (var spec in result.ProductSpecification)
                {
                    int searchListIndex = SearchResultList.ToList().FindIndex(x => x.Aregisid.Equals(spec.Header.ProductReference.ProprietaryProductIdentifier.ProprietaryProductNumber));
                    if (searchListIndex > -1)
                    {
                        SearchResultList[searchListIndex].AelmerkList = new List<AELMERK>();
                    }
                    if (spec.Body.AdditionalImages != null)
                    {
                        if (searchListIndex > -1)
                        {
                            for (var i = 0; i < spec.Body.AdditionalImages.Length; i++)
                            {
                                var source = spec.Body.AdditionalImages[i].source;
                                switch (i.ToString())
                                {
                                    case "0":
                                        SearchResultList[searchListIndex].Arkatbild1 = source;
                                        break;

                                    case "1":
                                        SearchResultList[searchListIndex].Arkatbild2 = source;
                                        break;

                                    case "2":
                                        SearchResultList[searchListIndex].Arkatbild3 = source;
                                        break;

                                    case "3":
                                        SearchResultList[searchListIndex].Arkatbild4 = source;
                                        break;

                                    case "4":
                                        SearchResultList[searchListIndex].Arkatbild5 = source;
                                        break;

                                    case "5":
                                        SearchResultList[searchListIndex].Arkatbild6 = source;
                                        break;

                                    case "6":
                                        SearchResultList[searchListIndex].Arkatbild7 = source;
                                        break;

                                    case "7":
                                        SearchResultList[searchListIndex].Arkatbild8 = source;
                                        break;

                                    case "8":
                                        SearchResultList[searchListIndex].Arkatbild9 = source;
                                        break;

                                    case "9":
                                        SearchResultList[searchListIndex].Arkatbild10 = source;
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    if (spec.Body.Feature != null && spec.Body.Feature.Length > 0)
                    {
                        foreach (var item in spec.Body.Feature)
                        {
                            specificationArticleNbrList.Add(new AELMERK()
                            {
                                Referenz = spec.Header.ProductReference.ProprietaryProductIdentifier.ProprietaryProductNumber, Ammkz = item.Key, Ammtext = item.Value
                            });
                            if (searchListIndex > -1)
                            {
                                SearchResultList[searchListIndex].AelmerkList.Add(new AELMERK()
                                {
                                    Referenz = spec.Header.ProductReference.ProprietaryProductIdentifier.ProprietaryProductNumber,
                                    Ammkz = item.Key,
                                    Ammtext = item.Value
                                });
                            }
                        }
                    }
                }
            }
        }
        #region Internal methods

        private static readonly object lockSerializeObject = new object();
        private static string SerializeObject(object objectToSerialize, Type type)
        {
            lock (lockSerializeObject)
            {
                String xmlString = String.Empty;
                var xs = new XmlSerializer(type);
                using (var ms = new System.IO.MemoryStream())
                {
                    using (var xtw = new System.Xml.XmlTextWriter(ms, Encoding.UTF8))
                    {
                        xs.Serialize(xtw, objectToSerialize);
                        xmlString = Encoding.UTF8.GetString(ms.GetBuffer());
                        xmlString = xmlString.Substring(xmlString.IndexOf(Convert.ToChar(60)));
                        xmlString = xmlString.Substring(0, (xmlString.LastIndexOf(Convert.ToChar(62)) + 1));
                        return xmlString;
                    }

                }
            }
        }
        private static object DeserializeObject(String xmlObjectString, Type type)
        {
            var xs = new XmlSerializer(type);
            using (TextReader reader = new StringReader(xmlObjectString))
            {
                return xs.Deserialize(reader);
            }
        }
        private static String SendXMLPostData(String xml, string url)
        {
            byte[] postData = Encoding.UTF8.GetBytes(xml);
            HttpClientHandler handler = new HttpClientHandler();
            handler.Credentials = System.Net.CredentialCache.DefaultCredentials;
            using (var client = new HttpClient(handler))
            {
                client.DefaultRequestHeaders.UserAgent.ParseAdd(".NET Example Client");
                using (var content = new ByteArrayContent(postData))
                {
                    content.Headers.ContentType = new MediaTypeHeaderValue("text/xml");
                    var response = client.PostAsync(url, content).GetAwaiter();
                    var result = response.GetResult().Content.ReadAsStringAsync().GetAwaiter();
                    return result.GetResult();
                }

            }
        }
        private static String GetGenerationDateTimeString()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        #endregion

    }
}

namespace BradaVex.Services.Egis {
		using System;
		using System.CodeDom.Compiler;
		using System.Xml.Serialization;
		using System.Diagnostics;
		using System.ComponentModel;
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class OnlineCheckQueryResponse {
				
				private TransactionHeader transactionHeaderField;
				
				private OnlineCheck onlineCheckField;
				
				public TransactionHeader TransactionHeader {
						get {
								return this.transactionHeaderField;
						}
						set {
								this.transactionHeaderField = value;
						}
				}
				
				public OnlineCheck OnlineCheck {
						get {
								return this.onlineCheckField;
						}
						set {
								this.onlineCheckField = value;
						}
				}
		}
		
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class TransactionHeader {
				
				private decimal versionIdField;
				
				private System.DateTime generationDateTimeField;
				
				private Exception exceptionField;
				
				public decimal VersionId {
						get {
								return this.versionIdField;
						}
						set {
								this.versionIdField = value;
						}
				}
				
				public System.DateTime GenerationDateTime {
						get {
								return this.generationDateTimeField;
						}
						set {
								this.generationDateTimeField = value;
						}
				}
				
				public Exception Exception {
						get {
								return this.exceptionField;
						}
						set {
								this.exceptionField = value;
						}
				}
		}
		
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class Exception {
				
				private int errorNumberField;
				
				private string errorMessageField;
				
				private string errorDescriptionField;
				
				public int ErrorNumber {
						get {
								return this.errorNumberField;
						}
						set {
								this.errorNumberField = value;
						}
				}
				
				public string ErrorMessage {
						get {
								return this.errorMessageField;
						}
						set {
								this.errorMessageField = value;
						}
				}
				
				[XmlElementAttribute(IsNullable=true)]
				public string ErrorDescription {
						get {
								return this.errorDescriptionField;
						}
						set {
								this.errorDescriptionField = value;
						}
				}
		}
		
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class OnlineCheck {
				
				private Header headerField;
				
				private Body bodyField;
				
				public Header Header {
						get {
								return this.headerField;
						}
						set {
								this.headerField = value;
						}
				}
				
				public Body Body {
						get {
								return this.bodyField;
						}
						set {
								this.bodyField = value;
						}
				}
		}
		
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class Header {
				
				private DistributorReference distributorReferenceField;
				
				private ProductReference productReferenceField;
				
				public DistributorReference DistributorReference {
						get {
								return this.distributorReferenceField;
						}
						set {
								this.distributorReferenceField = value;
						}
				}
				
				public ProductReference ProductReference {
						get {
								return this.productReferenceField;
						}
						set {
								this.productReferenceField = value;
						}
				}
		}
		
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class DistributorReference {
				
				private DistributorDescription distributorDescriptionField;
				
				public DistributorDescription DistributorDescription {
						get {
								return this.distributorDescriptionField;
						}
						set {
								this.distributorDescriptionField = value;
						}
				}
		}
		
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class DistributorDescription {
				
				private string distributorNameField;
				
				private string proprietaryDistributorIdentifierField;

				public string DistributorName {
						get {
								return this.distributorNameField;
						}
						set {
								this.distributorNameField = value;
						}
				}
				
				public string ProprietaryDistributorIdentifier {
						get {
								return this.proprietaryDistributorIdentifierField;
						}
						set {
								this.proprietaryDistributorIdentifierField = value;
						}
				}
		}
		
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ProductReference {
				
				private ProductIdentification productIdentificationField;
				
				public ProductIdentification ProductIdentification {
						get {
								return this.productIdentificationField;
						}
						set {
								this.productIdentificationField = value;
						}
				}
		}
		
		[GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
		[SerializableAttribute()]
		[DebuggerStepThroughAttribute()]
		[DesignerCategoryAttribute("code")]
		[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse")]
		[XmlRootAttribute(Namespace="http://www.egis-online.de/EBC/schema/OnlineCheckQueryResponse", IsNullable=false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class ProductIdentification {
				
				private string distributorProductNumberField;
				
				private string productDescriptionField;
				
				public string DistributorProductNumber {
						get {
								return this.distributorProductNumberField;
						}
						set {
								this.distributorProductNumberField = value;
						}
				}
				
				public string ProductDescription {
						get {
								return this.productDescriptionField;
						}
						set {
								this.productDescriptionField = value;
						}
				}
		}
}
