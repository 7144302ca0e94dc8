/*
 * Maps one catalogue product onto the ERP's article model in a single object initializer. Most
 * fields are copied as they are, and only the weight, VAT rate and recommended price are
 * converted.
 */
using BradaVex.Models;
using System.Globalization;

namespace BradaVex.Services.ITscope.Standard
{
    public static class ProductExtensions
    {
        /// <summary>
        /// An ITscope product as the ERP's article (AEL), field by field as the names pair up. The
        /// recommended retail price goes out through DisplayAwempfvk, as Awempfvk is not
        /// serialized.
        /// </summary>
        public static AEL ToAEL(this product p)
        {
            // Arben keeps productName even when it is empty, and only null falls back to
            // productNameWithManufacturer. Argewicht and DisplayAwempfvk are invariant text and
            // null when their Specified flag is false, so 1.5 becomes "1.5" under any culture.
            // Armwstsatz accepts only integer text: "19" gives 19, while "19.0", "7%" or null give
            // 0, the same as a real 0. Awempfvk is set whatever the flag says, so an unspecified
            // price still copies whatever value the field holds.
            return new AEL
            {
                Arben = p.productName ?? p.productNameWithManufacturer,
                ShortInfo = p.shortDescription,
                Arerwben = p.longDescription,
                Areancode = p.ean,
                PurchasePrice = p.price,
                CurrencyCode = p.currencyCode,
                Arkzselekt = p.manufacturerName,
                Arherstnr = p.manufacturerSKU,
                Arurl = p.deeplink,
                Arkatbild1 = p.imageHighRes1,
                Arkatbild2 = p.image2,
                Arkatbild3 = p.image3,
                Arkatbild4 = p.image4,
                Arkatbild5 = p.image5,
                Arkatbild6 = p.imageThumb,
                Ardiml = p.grossDimX,
                Ardimw = p.grossDimY,
                Ardimh = p.grossDimZ,
                Argewicht = p.estimateGrossWeightSpecified ? p.estimateGrossWeight.ToString(CultureInfo.InvariantCulture) : null,
                Armwstsatz = int.TryParse(p.valueAddedTaxGermany, NumberStyles.Integer, CultureInfo.InvariantCulture, out int vat) ? vat : 0,
                Arzcodenr = p.customsTariffNumber,
                Areingabe = p.entryDate,
                Awempfvk = (decimal)p.recommendedRetailPriceNet,
                DisplayAwempfvk = p.recommendedRetailPriceNetSpecified ? p.recommendedRetailPriceNet.ToString(CultureInfo.InvariantCulture) : null,
                Aelka = new Aelka
                {
                    Kkkat = p.productTypeGroupId,
                    ProductGroup = p.productTypeGroupName,
                    ProductType = p.productTypeName,
                    ProductSubType = p.productSubType
                },
                HtmlSpecs = p.htmlSpecs,
                MarketingText = p.marketingText,
                KeySellingPoints = p.keySellingPoints,
                ProductFeatures = p.productFeatures,
                HtmlMainSpecs = p.htmlMainSpecs,
                Stock = p.stock,
                StockStatus = p.stockStatus,
                StockStatusText = p.stockStatusText
            };
        }
    }
}
