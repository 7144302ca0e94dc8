/*
 * Computes net totals for a voucher object that is supplied once in the constructor. Totals come
 * either from its tax lines (xxBelMwst.bmvkpreis) or from its positions (xxBelPos.epnetto). Each
 * total can optionally be filtered by a tax id. Every amount is parsed from text with the
 * invariant culture and summed as a decimal. The overloads that take a digit count round only the
 * final sum.
 */
using System.Globalization;

namespace BradaVex.Services.Invoice
{
    public class Summerizer
    {
        /// <summary>
        /// The reference is kept, not copied, so later changes to the collections in the voucher
        /// show up in later calls.
        /// </summary>
        private readonly RalriVo _belegVK;

        public Summerizer(RalriVo exportBelegVK)
        {
            _belegVK = exportBelegVK;
        }

        public decimal GetTaxableAmountById(string taxId)
        {
            // Tax ids are compared with ordinal, case-sensitive string equality. An id with no
            // matching lines gives a sum of 0.
            return _belegVK.xxBelMwst
            .Where(x => x.bmmwstid == taxId)
            .Sum(x => decimal.Parse(x.bmvkpreis, CultureInfo.InvariantCulture));
        }

        public decimal GetTaxableAmountById(string taxId, int decimals)
        {
            // Rounding happens after summing. For example, lines of 0.004 and 0.004 total 0.008,
            // which rounds to 0.01 at 2 digits, whereas rounding each line first would give 0.00.
            // Midpoints move away from zero, so 2.345 becomes 2.35 and -2.345 becomes -2.35.
            // decimals must be between 0 and 28.
            return Math.Round(GetTaxableAmountById(taxId), decimals, MidpointRounding.AwayFromZero);
        }

        public decimal GetTaxableAmount()
        {
            return _belegVK.xxBelMwst.Sum(x => decimal.Parse(x.bmvkpreis, CultureInfo.InvariantCulture));
        }
        public decimal GetTaxableAmount(int decimals)
        {
            return Math.Round(GetTaxableAmount(), decimals, MidpointRounding.AwayFromZero);
        }

        public decimal GetPositionsTaxableAmount()
        {
            return _belegVK.xxBelPos.Sum(x => decimal.Parse(x.epnetto, CultureInfo.InvariantCulture));
        }

        public decimal GetPositionsTaxableAmount(int decimals)
        {
            return Math.Round(GetPositionsTaxableAmount(), decimals, MidpointRounding.AwayFromZero);
        }

        public decimal GetPositionsTaxableAmount(string taxId)
        {
            // This filters positions on epmwst, whereas the tax-line overload filters on bmmwstid.
            // The two totals come from separate collections and can therefore differ.
            return _belegVK.xxBelPos
            .Where(x => x.epmwst == taxId)
            .Sum(x => decimal.Parse(x.epnetto, CultureInfo.InvariantCulture));
        }

        public decimal GetPositionsTaxableAmount(string taxId, int decimals)
        {
            return Math.Round(GetPositionsTaxableAmount(taxId), decimals, MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>
    /// A simple pair of optional strings with no behaviour.
    /// </summary>
    public class TaxCategoryModel
    {
        public string? Id { get; set; }
        public string? Reason { get; set; }
    }

}
