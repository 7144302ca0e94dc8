/*
 * Defines two data classes whose property setters report changes through NotifyPropertyChanged,
 * inherited from NotifyBase, and which also serve as the shape for XML serialization. The
 * attributes decide how AEL reads and writes XML. Most values map one-to-one to XML elements. A
 * few are hidden with XmlIgnore and exposed instead through companion properties: a string stored
 * under another element name, or XmlCDataSection wrappers that carry the text as CDATA. AEL can
 * hold lists of related objects, an Aelka instance and further AEL instances, so one object can
 * serialize as a nested tree.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace BradaVex.Models
{
    /// <summary>
    /// Holds many plain values plus nested lists. Most setters notify only when the new value
    /// differs from the old one, but the members further down also include setters that notify on
    /// every assignment and auto-properties that never notify.
    /// </summary>
    public class AEL : NotifyBase
    {
        /// <summary>
        /// Backing fields without initializers start at their type defaults: null for strings, 0
        /// for int and decimal, false for bool. Bindings and serialization therefore see null
        /// rather than "" until a value is assigned.
        /// </summary>
        private string _Arben;
        private string _Arerwben;
        private string _ShortInfo;
        private string _Areancode;
        /// <summary>
        /// The decimal setter compares by numeric value, so 1.0m and 1.00m count as equal.
        /// Assigning 1.00m over 1.0m keeps the old scale and raises no notification.
        /// </summary>
        private decimal _PurchasePrice;
        private string _CurrencyCode;
        private string _Argewicht;
        private int _Arekwerk;
        private int _Armwstsatz;
        private string _Arkzselekt;
        private string _Arherstnr;
        private string _Arkatben;
        private string _Arkaterw;
        private string _Arurl;

		/// <summary>
		/// These two fields follow the same default rules, with 0 and false as their starting
		/// values.
		/// </summary>
		private int _Arospecial;
		private bool _Arohnebest;

        private string _Arbemerk1;
        private string _Arbemerk2;
        private string _Arbemerk3;

		private int _Arintrast;
		private int _Argematyp;
        private decimal _Argemawert;

        /// <summary>
        /// Each setter in this block uses the same guard. String != compares contents, so assigning
        /// "abc" over "abc" does nothing. Replacing null with "" counts as a change and notifies.
        /// The notification passes the property name as a literal string, so renaming a property
        /// means updating that literal too.
        /// </summary>
        public string Arben { get { return _Arben; } set { if (_Arben != value) { _Arben = value; NotifyPropertyChanged("Arben"); } } }
        public string Arerwben { get { return _Arerwben; } set { if (_Arerwben != value) { _Arerwben = value; NotifyPropertyChanged("Arerwben"); } } }
        public string ShortInfo { get { return _ShortInfo; } set { if (_ShortInfo != value) { _ShortInfo = value; NotifyPropertyChanged("ShortInfo"); } } }
        public string Areancode { get { return _Areancode; } set { if (_Areancode != value) { _Areancode = value; NotifyPropertyChanged("Areancode"); } } }
        public decimal PurchasePrice { get { return _PurchasePrice; } set { if (_PurchasePrice != value) { _PurchasePrice = value; NotifyPropertyChanged("PurchasePrice"); } } }
        public string CurrencyCode { get { return _CurrencyCode; } set { if (_CurrencyCode != value) { _CurrencyCode = value; NotifyPropertyChanged("CurrencyCode"); } } }
        public string Argewicht { get { return _Argewicht; } set { if (_Argewicht != value) { _Argewicht = value; NotifyPropertyChanged("Argewicht"); } } }
        /// <summary>
        /// For int and bool properties the guard is a plain value comparison. Setting 0 on a fresh
        /// instance raises no notification because 0 is already the default.
        /// </summary>
        public int Arekwerk { get { return _Arekwerk; } set { if (_Arekwerk != value) { _Arekwerk = value; NotifyPropertyChanged("Arekwerk"); } } }
        public int Armwstsatz { get { return _Armwstsatz; } set { if (_Armwstsatz != value) { _Armwstsatz = value; NotifyPropertyChanged("Armwstsatz"); } } }
        public string Arkzselekt { get { return _Arkzselekt; } set { if (_Arkzselekt != value) { _Arkzselekt = value; NotifyPropertyChanged("Arkzselekt"); } } }
        public string Arherstnr { get { return _Arherstnr; } set { if (_Arherstnr != value) { _Arherstnr = value; NotifyPropertyChanged("Arherstnr"); } } }
        public string Arkatben { get { return _Arkatben; } set { if (_Arkatben != value) { _Arkatben = value; NotifyPropertyChanged("Arkatben"); } } }
        public string Arkaterw { get { return _Arkaterw; } set { if (_Arkaterw != value) { _Arkaterw = value; NotifyPropertyChanged("Arkaterw"); } } }
        public string Arurl { get { return _Arurl; } set { if (_Arurl != value) { _Arurl = value; NotifyPropertyChanged("Arurl"); } } }
        public int Arospecial { get { return _Arospecial; } set { if (_Arospecial != value) { _Arospecial = value; NotifyPropertyChanged("Arospecial"); } } }
        public bool Arohnebest { get { return _Arohnebest; } set { if (_Arohnebest != value) { _Arohnebest = value; NotifyPropertyChanged("Arohnebest"); } } }
        public string Arbemerk1 { get { return _Arbemerk1; } set { if (_Arbemerk1 != value) { _Arbemerk1 = value; NotifyPropertyChanged("Arbemerk1"); } } }
        public string Arbemerk2 { get { return _Arbemerk2; } set { if (_Arbemerk2 != value) { _Arbemerk2 = value; NotifyPropertyChanged("Arbemerk2"); } } }
        public string Arbemerk3 { get { return _Arbemerk3; } set { if (_Arbemerk3 != value) { _Arbemerk3 = value; NotifyPropertyChanged("Arbemerk3"); } } }
        public int Arintrast { get { return _Arintrast; } set { if (_Arintrast != value) { _Arintrast = value; NotifyPropertyChanged("Arintrast"); } } }
        public int Argematyp { get { return _Argematyp; } set { if (_Argematyp != value) { _Argematyp = value; NotifyPropertyChanged("Argematyp"); } } }
        public decimal Argemawert { get { return _Argemawert; } set { if (_Argemawert != value) { _Argemawert = value; NotifyPropertyChanged("Argemawert"); } } }

        private decimal _Awempfvk;
        /// <summary>
        /// XmlIgnore keeps this decimal out of the XML. Its value reaches the serializer only
        /// through DisplayAwempfvk.
        /// </summary>
        [XmlIgnore]
        public decimal Awempfvk { get { return _Awempfvk; } set { if (_Awempfvk != value) { _Awempfvk = value; NotifyPropertyChanged("Awempfvk"); } } }

        /// <summary>
        /// Written and read as the "Awempfvk" element, in string form. Within this class the two
        /// properties are not linked: setting one leaves the other unchanged, and this
        /// auto-property raises no notification.
        /// </summary>
        [XmlElement("Awempfvk")]
        public string DisplayAwempfvk { get; set; }

        /// <summary>
        /// Unlike the other string fields, the ten image-name slots and their Typ partners start as
        /// "". They read as empty strings rather than null until assigned, and a new object
        /// serializes them as empty elements.
        /// </summary>
        private string _Arkatbild1 = "";
        public string Arkatbild1 { get { return _Arkatbild1; } set { if (_Arkatbild1 != value) { _Arkatbild1 = value; NotifyPropertyChanged("Arkatbild1"); } } }

        private string _Arkatbild1Typ = "";
        public string Arkatbild1Typ { get { return _Arkatbild1Typ; } set { if (_Arkatbild1Typ != value) { _Arkatbild1Typ = value; NotifyPropertyChanged("Arkatbild1Typ"); } } }

        private string _Arkatbild2 = "";
        public string Arkatbild2 { get { return _Arkatbild2; } set { if (_Arkatbild2 != value) { _Arkatbild2 = value; NotifyPropertyChanged("Arkatbild2"); } } }

        private string _Arkatbild2Typ = "";
        public string Arkatbild2Typ { get { return _Arkatbild2Typ; } set { if (_Arkatbild2Typ != value) { _Arkatbild2Typ = value; NotifyPropertyChanged("Arkatbild2Typ"); } } }

        private string _Arkatbild3 = "";
        public string Arkatbild3 { get { return _Arkatbild3; } set { if (_Arkatbild3 != value) { _Arkatbild3 = value; NotifyPropertyChanged("Arkatbild3"); } } }

        private string _Arkatbild3Typ = "";
        public string Arkatbild3Typ { get { return _Arkatbild3Typ; } set { if (_Arkatbild3Typ != value) { _Arkatbild3Typ = value; NotifyPropertyChanged("Arkatbild3Typ"); } } }

        private string _Arkatbild4 = "";
        public string Arkatbild4 { get { return _Arkatbild4; } set { if (_Arkatbild4 != value) { _Arkatbild4 = value; NotifyPropertyChanged("Arkatbild4"); } } }

        private string _Arkatbild4Typ = "";
        public string Arkatbild4Typ { get { return _Arkatbild4Typ; } set { if (_Arkatbild4Typ != value) { _Arkatbild4Typ = value; NotifyPropertyChanged("Arkatbild4Typ"); } } }

        private string _Arkatbild5 = "";
        public string Arkatbild5 { get { return _Arkatbild5; } set { if (_Arkatbild5 != value) { _Arkatbild5 = value; NotifyPropertyChanged("Arkatbild5"); } } }

        private string _Arkatbild5Typ = "";
        public string Arkatbild5Typ { get { return _Arkatbild5Typ; } set { if (_Arkatbild5Typ != value) { _Arkatbild5Typ = value; NotifyPropertyChanged("Arkatbild5Typ"); } } }

        private string _Arkatbild6 = "";
        public string Arkatbild6 { get { return _Arkatbild6; } set { if (_Arkatbild6 != value) { _Arkatbild6 = value; NotifyPropertyChanged("Arkatbild6"); } } }

        private string _Arkatbild6Typ = "";
        public string Arkatbild6Typ { get { return _Arkatbild6Typ; } set { if (_Arkatbild6Typ != value) { _Arkatbild6Typ = value; NotifyPropertyChanged("Arkatbild6Typ"); } } }

        private string _Arkatbild7 = "";
        public string Arkatbild7 { get { return _Arkatbild7; } set { if (_Arkatbild7 != value) { _Arkatbild7 = value; NotifyPropertyChanged("Arkatbild7"); } } }

        private string _Arkatbild7Typ = "";
        public string Arkatbild7Typ { get { return _Arkatbild7Typ; } set { if (_Arkatbild7Typ != value) { _Arkatbild7Typ = value; NotifyPropertyChanged("Arkatbild7Typ"); } } }

        private string _Arkatbild8 = "";
        public string Arkatbild8 { get { return _Arkatbild8; } set { if (_Arkatbild8 != value) { _Arkatbild8 = value; NotifyPropertyChanged("Arkatbild8"); } } }

        private string _Arkatbild8Typ = "";
        public string Arkatbild8Typ { get { return _Arkatbild8Typ; } set { if (_Arkatbild8Typ != value) { _Arkatbild8Typ = value; NotifyPropertyChanged("Arkatbild8Typ"); } } }

        private string _Arkatbild9 = "";
        public string Arkatbild9 { get { return _Arkatbild9; } set { if (_Arkatbild9 != value) { _Arkatbild9 = value; NotifyPropertyChanged("Arkatbild9"); } } }

        private string _Arkatbild9Typ = "";
        public string Arkatbild9Typ { get { return _Arkatbild9Typ; } set { if (_Arkatbild9Typ != value) { _Arkatbild9Typ = value; NotifyPropertyChanged("Arkatbild9Typ"); } } }

        /// <summary>
        /// Slot 10 ends the numbered series. Each slot has a separate Typ string beside it, and
        /// nothing in this class keeps the two of a pair consistent.
        /// </summary>
        private string _Arkatbild10 = "";
        public string Arkatbild10 { get { return _Arkatbild10; } set { if (_Arkatbild10 != value) { _Arkatbild10 = value; NotifyPropertyChanged("Arkatbild10"); } } }

        private string _Arkatbild10Typ = "";
        public string Arkatbild10Typ { get { return _Arkatbild10Typ; } set { if (_Arkatbild10Typ != value) { _Arkatbild10Typ = value; NotifyPropertyChanged("Arkatbild10Typ"); } } }

        private string _Ardiml;
        public string Ardiml { get { return _Ardiml; } set { if (_Ardiml != value) { _Ardiml = value; NotifyPropertyChanged("Ardiml"); } } }
        private string _Ardimw;
        public string Ardimw { get { return _Ardimw; } set { if (_Ardimw != value) { _Ardimw = value; NotifyPropertyChanged("Ardimw"); } } }
        private string _Ardimh;
        public string Ardimh { get { return _Ardimh; } set { if (_Ardimh != value) { _Ardimh = value; NotifyPropertyChanged("Ardimh"); } } }
        /// <summary>
        /// Arvolum is a decimal stored as given. Ardiml, Ardimw and Ardimh are strings, and this
        /// class does not derive Arvolum from them.
        /// </summary>
        private decimal _Arvolum;
        public decimal Arvolum { get { return _Arvolum; } set { if (_Arvolum != value) { _Arvolum = value; NotifyPropertyChanged("Arvolum"); } } }
        private int _Aronlsort;
        public int Aronlsort { get { return _Aronlsort; } set { if (_Aronlsort != value) { _Aronlsort = value; NotifyPropertyChanged("Aronlsort"); } } }
        /// <summary>
        /// A byte holds only 0 to 255. Assigning a larger int needs an explicit cast, which wraps
        /// in an unchecked context, so (byte)256 becomes 0.
        /// </summary>
        private byte _Aronlfsk18;
        public byte Aronlfsk18 { get { return _Aronlfsk18; } set { if (_Aronlfsk18 != value) { _Aronlfsk18 = value; NotifyPropertyChanged("Aronlfsk18"); } } }
        private int _Aronllager;
        public int Aronllager { get { return _Aronllager; } set { if (_Aronllager != value) { _Aronllager = value; NotifyPropertyChanged("Aronllager"); } } }
        private int _Aronlshipt;
        public int Aronlshipt { get { return _Aronlshipt; } set { if (_Aronlshipt != value) { _Aronlshipt = value; NotifyPropertyChanged("Aronlshipt"); } } }
        private string _Aronlshort;
        public string Aronlshort { get { return _Aronlshort; } set { if (_Aronlshort != value) { _Aronlshort = value; NotifyPropertyChanged("Aronlshort"); } } }
        private string _Aronlkeywo;
        public string Aronlkeywo { get { return _Aronlkeywo; } set { if (_Aronlkeywo != value) { _Aronlkeywo = value; NotifyPropertyChanged("Aronlkeywo"); } } }
        private string _Aronlmetti;
        public string Aronlmetti { get { return _Aronlmetti; } set { if (_Aronlmetti != value) { _Aronlmetti = value; NotifyPropertyChanged("Aronlmetti"); } } }
        private string _Aronlmetde;
        public string Aronlmetde { get { return _Aronlmetde; } set { if (_Aronlmetde != value) { _Aronlmetde = value; NotifyPropertyChanged("Aronlmetde"); } } }
        private string _Aronlmetky;
        public string Aronlmetky { get { return _Aronlmetky; } set { if (_Aronlmetky != value) { _Aronlmetky = value; NotifyPropertyChanged("Aronlmetky"); } } }
        private string _Areargew;
        public string Areargew { get { return _Areargew; } set { if (_Areargew != value) { _Areargew = value; NotifyPropertyChanged("Areargew"); } } }
        private string _Arbemerk4;
        public string Arbemerk4 { get { return _Arbemerk4; } set { if (_Arbemerk4 != value) { _Arbemerk4 = value; NotifyPropertyChanged("Arbemerk4"); } } }
        private string _Arkatalnr;
        public string Arkatalnr { get { return _Arkatalnr; } set { if (_Arkatalnr != value) { _Arkatalnr = value; NotifyPropertyChanged("Arkatalnr"); } } }
        private decimal _Argrundkoef;
        public decimal Argrundkoef { get { return _Argrundkoef; } set { if (_Argrundkoef != value) { _Argrundkoef = value; NotifyPropertyChanged("Argrundkoef"); } } }
        private string _Armanautor;
        public string Armanautor { get { return _Armanautor; } set { if (_Armanautor != value) { _Armanautor = value; NotifyPropertyChanged("Armanautor"); } } }
        private string _Arneosid;
        public string Arneosid { get { return _Arneosid; } set { if (_Arneosid != value) { _Arneosid = value; NotifyPropertyChanged("Arneosid"); } } }
        private string _Aregisid;
        public string Aregisid { get { return _Aregisid; } set { if (_Aregisid != value) { _Aregisid = value; NotifyPropertyChanged("Aregisid"); } } }
        private string _Armarker;
        public string Armarker { get { return _Armarker; } set { if (_Armarker != value) { _Armarker = value; NotifyPropertyChanged("Armarker"); } } }
        private string _Arcopid;
        public string Arcopid { get { return _Arcopid; } set { if (_Arcopid != value) { _Arcopid = value; NotifyPropertyChanged("Arcopid"); } } }
        private bool _Argemafrei;
        public bool Argemafrei { get { return _Argemafrei; } set { if (_Argemafrei != value) { _Argemafrei = value; NotifyPropertyChanged("Argemafrei"); } } }
        private string _Arasin;
        public string Arasin { get { return _Arasin; } set { if (_Arasin != value) { _Arasin = value; NotifyPropertyChanged("Arasin"); } } }
        private string _Arebisbn;
        public string Arebisbn { get { return _Arebisbn; } set { if (_Arebisbn != value) { _Arebisbn = value; NotifyPropertyChanged("Arebisbn"); } } }
        private string _Arebupc;
        public string Arebupc { get { return _Arebupc; } set { if (_Arebupc != value) { _Arebupc = value; NotifyPropertyChanged("Arebupc"); } } }
        /// <summary>
        /// This is a byte like Aronlfsk18, with the same 0 to 255 range.
        /// </summary>
        private byte _Arebvsart;
        public byte Arebvsart { get { return _Arebvsart; } set { if (_Arebvsart != value) { _Arebvsart = value; NotifyPropertyChanged("Arebvsart"); } } }
        /// <summary>
        /// Areekz and Arzcodenr are plain auto-properties. Setting them raises no change
        /// notification, so bound views do not refresh when they change.
        /// </summary>
        public string Areekz { get; set; }
        public string Arzcodenr { get; set; }
        private bool _Ardirauto;
        public bool Ardirauto { get { return _Ardirauto; } set { if (_Ardirauto != value) { _Ardirauto = value; NotifyPropertyChanged("Ardirauto"); } } }
        private bool _Arauslag;
        public bool Arauslag { get { return _Arauslag; } set { if (_Arauslag != value) { _Arauslag = value; NotifyPropertyChanged("Arauslag"); } } }

        /// <summary>
        /// The list setter compares references, not contents. Adding to or removing from the
        /// existing list, or assigning the same instance back, raises no notification. Only
        /// assigning a different List object does.
        /// </summary>
        private List<AelLief> _AelLiefList;
        public List<AelLief> AelLiefList
        {
            get { return _AelLiefList; }
            set
            {
                if (_AelLiefList != value)
                {
                    _AelLiefList = value;
                    NotifyPropertyChanged("AelLiefList");
                }
            }
        }
        /// <summary>
        /// The count is stored on its own rather than read from AelLiefList.Count. Whoever fills
        /// the list must also set this value if the two are meant to agree.
        /// </summary>
        private int _AelLiefCount;
        public int AelLiefCount
        {
            get { return _AelLiefCount; }
            set
            {
                if (_AelLiefCount != value)
                {
                    _AelLiefCount = value;
                    NotifyPropertyChanged("AelLiefCount");
                }
            }
        }

        /// <summary>
        /// AelmerkList follows the same reference-comparison rule as AelLiefList.
        /// </summary>
        private List<AELMERK> _AelmerkList;
        public List<AELMERK> AelmerkList
        {
            get { return _AelmerkList; }
            set
            {
                if (_AelmerkList != value)
                {
                    _AelmerkList = value;
                    NotifyPropertyChanged("AelmerkList");
                }
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue. DateTime equality compares ticks only, so a value differing
        /// only in Kind (Utc versus Local) is treated as unchanged and not stored.
        /// </summary>
        private DateTime _Areingabe;
        public DateTime Areingabe
        {
            get { return _Areingabe; }
            set
            {
                if (_Areingabe != value)
                {
                    _Areingabe = value;
                    NotifyPropertyChanged("Areingabe");
                }
            }
        }

        /// <summary>
        /// Nullable comparison treats null as a distinct state. null to 5m notifies, 5m to null
        /// notifies, and null to null does not.
        /// </summary>
        private decimal? _AelLiefMinPreis;
        public decimal? AelLiefMinPreis
        {
            get { return _AelLiefMinPreis; }
            set
            {
                if (_AelLiefMinPreis != value)
                {
                    _AelLiefMinPreis = value;
                    NotifyPropertyChanged("AelLiefMinPreis");
                }
            }
        }
        /// <summary>
        /// Like the minimum, this is stored rather than computed from AelLiefList in this class.
        /// </summary>
        private decimal? _AelLiefMaxPreis;
        public decimal? AelLiefMaxPreis
        {
            get { return _AelLiefMaxPreis; }
            set
            {
                if (_AelLiefMaxPreis != value)
                {
                    _AelLiefMaxPreis = value;
                    NotifyPropertyChanged("AelLiefMaxPreis");
                }
            }
        }

        private Aelka aelka;
        /// <summary>
        /// This setter has no equality guard, so every assignment notifies, even when the same
        /// instance or null is assigned again.
        /// </summary>
        public Aelka Aelka { get { return aelka; } set { aelka = value; NotifyPropertyChanged("Aelka"); } }

        private string htmlSpecs;
        /// <summary>
        /// Kept out of the XML directly. Its text is written through HtmlSpecsCDATA so markup
        /// inside it is not escaped.
        /// </summary>
        [XmlIgnore]
        public string HtmlSpecs
        {
            get { return htmlSpecs; }
            set
            {
                htmlSpecs = value;
                NotifyPropertyChanged("HtmlSpecs");
            }
        }
        /// <summary>
        /// The serializer uses this wrapper to write HtmlSpecs as a CDATA section, where characters
        /// such as &lt; and &amp; appear verbatim. Unlike the wrappers below, it has no whitespace
        /// check, so it builds a section for every value of HtmlSpecs.
        /// </summary>
        [XmlElement("HtmlSpecs")]
        public XmlCDataSection HtmlSpecsCDATA
        {
            get
            {
                // A new XmlDocument is created on each read only to act as the factory and owner
                // of the CDATA node. Nothing is kept between calls.
                XmlDocument doc = new XmlDocument();
                return doc.CreateCDataSection(HtmlSpecs);
            }
            set
            {
                // The setter assigns through the HtmlSpecs property rather than the field, so
                // deserializing this element also raises the HtmlSpecs notification.
                HtmlSpecs = value.Value;
            }
        }

        private string marketingText;
        /// <summary>
        /// MarketingText has no XmlIgnore or CDATA wrapper. It serializes as an ordinary element
        /// whose markup characters are entity-escaped. Its setter notifies on every assignment.
        /// </summary>
        public string MarketingText
        {
            get { return marketingText; }
            set
            {
                marketingText = value;
                NotifyPropertyChanged("MarketingText");
            }
        }

        /// <summary>
        /// Like the three strings after it, KeySellingPoints is an unguarded auto-property with no
        /// notification. It reaches the XML only through its CDATA companion.
        /// </summary>
        [XmlIgnore]
        public string KeySellingPoints { get; set; }
        [XmlElement("KeySellingPoints")]
        public XmlCDataSection KeySellingPointsCDATA
        {
            get
            {
                // For null, "", or whitespace-only text such as "  ", the getter returns null. The
                // serializer then leaves the KeySellingPoints element out entirely instead of
                // writing an empty CDATA section.
                if (!string.IsNullOrWhiteSpace(KeySellingPoints))
                {
                    XmlDocument doc = new XmlDocument();
                    return doc.CreateCDataSection(KeySellingPoints);
                }
                else return null;
            }
            set
            {
                // The setter writes straight to the auto-property, so unlike HtmlSpecsCDATA no
                // notification is raised on deserialization.
                KeySellingPoints = value.Value;
            }
        }
        [XmlIgnore]
        public string ProductFeatures { get; set; }
        /// <summary>
        /// Same pattern as KeySellingPointsCDATA: a null result for blank text omits the element,
        /// and the setter raises no notification.
        /// </summary>
        [XmlElement("ProductFeatures")]
        public XmlCDataSection ProductFeaturesCDATA
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ProductFeatures))
                {
                    XmlDocument doc = new XmlDocument();
                    return doc.CreateCDataSection(ProductFeatures);
                }
                else return null;
            }
            set
            {
                ProductFeatures = value.Value;
            }
        }
        [XmlIgnore]
        public string HtmlMainSpecs { get; set; }
        /// <summary>
        /// Same pattern again for HtmlMainSpecs: a CDATA section only when the text is not blank.
        /// </summary>
        [XmlElement("HtmlMainSpecs")]
        public XmlCDataSection HtmlMainSpecsCDATA
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(HtmlMainSpecs))
                {
                    XmlDocument doc = new XmlDocument();
                    return doc.CreateCDataSection(HtmlMainSpecs);
                }
                else return null;
            }
            set
            {
                HtmlMainSpecs = value.Value;
            }
        }

        /// <summary>
        /// IceCatXml has no CDATA companion. Any XML it holds is written as escaped text inside its
        /// element, not as child elements.
        /// </summary>
        public string IceCatXml { get; set; }
        [XmlIgnore]
        public string IceCatInfo { get; set; }
        /// <summary>
        /// IceCatInfo uses the same blank-check CDATA pattern as KeySellingPoints.
        /// </summary>
        [XmlElement("IceCatInfo")]
        public XmlCDataSection IceCatInfoCDATA
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(IceCatInfo))
                {
                    XmlDocument doc = new XmlDocument();
                    return doc.CreateCDataSection(IceCatInfo);
                }
                else return null;
            }
            set
            {
                IceCatInfo = value.Value;
            }
        }

        /// <summary>
        /// Each entry is a full AEL, so every nested object goes through this same mapping,
        /// including its own AelCrossList. The setter notifies on every assignment and does not
        /// check for a changed reference.
        /// </summary>
        private List<AEL> aelCrossList;
        public List<AEL> AelCrossList
        {
            get { return aelCrossList; }
            set
            {
                aelCrossList = value;
                NotifyPropertyChanged("AelCrossList");
            }
        }

        private string parentId;
        /// <summary>
        /// From ParentId through StockStatusText, the setters have no equality guard and notify on
        /// every assignment, even when the value is unchanged.
        /// </summary>
        public string ParentId { get { return parentId; } set { parentId = value; NotifyPropertyChanged("ParentId"); } }
        private int stock;
        public int Stock { get { return stock; } set { stock = value; NotifyPropertyChanged("Stock"); } }
        /// <summary>
        /// StockStatus is an int and StockStatusText is a separate string. Neither setter updates
        /// the other.
        /// </summary>
        private int stockStatus;
        public int StockStatus { get { return stockStatus; } set { stockStatus = value; NotifyPropertyChanged("StockStatus"); } }

        private string stockStatusText;
        public string StockStatusText { get { return stockStatusText; } set { stockStatusText = value; NotifyPropertyChanged("StockStatusText"); } }

    }
    /// <summary>
    /// Holds four strings, each with the same compare-then-notify setter as most of AEL. An AEL
    /// refers to one instance of it through its Aelka property.
    /// </summary>
    public class Aelka : NotifyBase
    {
        private string _Kkkat;
        public string Kkkat { get { return _Kkkat; } set { if (_Kkkat != value) { _Kkkat = value; NotifyPropertyChanged("Kkkat"); } } }

        /// <summary>
        /// ProductType, ProductSubType and ProductGroup are stored independently. Nothing here
        /// checks that they are consistent with each other or with Kkkat.
        /// </summary>
        private string _ProductType;
        public string ProductType { get { return _ProductType; } set { if (_ProductType != value) { _ProductType = value; NotifyPropertyChanged("ProductType"); } } }
        private string _ProductSubType;
        public string ProductSubType { get { return _ProductSubType; } set { if (_ProductSubType != value) { _ProductSubType = value; NotifyPropertyChanged("ProductSubType"); } } }
        private string _ProductGroup;
        public string ProductGroup { get { return _ProductGroup; } set { if (_ProductGroup != value) { _ProductGroup = value; NotifyPropertyChanged("ProductGroup"); } } }
    }
}
