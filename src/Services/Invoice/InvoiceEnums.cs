namespace BradaVex.Services.Invoice
{
    /// <summary>
    /// The ERP's VAT groups (emustfrei, epustfrei) that are not taxed at the standard rate; 0 is the
    /// standard rate. 14 is reverse charge, as the converters treat a position's group 14; the ERP's
    /// code list gives the others, and the numbers here are assumed in its order.
    /// </summary>
    public enum TaxExceptionReasonCode
    {
        Internal = 1,
        NonTaxable = 2,
        EuDelivery = 3,
        ReverseCharge = 14,
        ReverseChargeABisD = 15,
        ReverseChargeGridded = 16
    }

    /// <summary>
    /// The ERP's payment types (Zb.kzzart) that have an UNTDID payment means code: bank transfer
    /// (58) and the two kinds of direct debit (59). The numbers are assumed in the code list's order.
    /// </summary>
    public enum MentionPaymentTypeKzz
    {
        BankTransfer = 1,
        DebitTransfer = 2,
        SEPADebit = 3
    }
}
