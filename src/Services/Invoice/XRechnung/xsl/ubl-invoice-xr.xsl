<?xml version="1.0" encoding="UTF-8"?>
<!-- UBL Invoice (XRechnung) to the intermediate form that xrechnung-html.xsl renders: document data,
     seller, buyer, payment, VAT breakdown, totals and lines, named by their business terms. -->
<xsl:stylesheet version="2.0"
    xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:ubl="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"
    xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
    xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
    xmlns:xr="urn:ce.eu:en16931:2017:xoev-de:kosit:standard:xrechnung-1"
    exclude-result-prefixes="ubl cac cbc">

  <xsl:output method="xml" indent="yes"/>

  <xsl:template match="/ubl:Invoice">
    <xsl:call-template name="document">
      <xsl:with-param name="type" select="cbc:InvoiceTypeCode"/>
      <xsl:with-param name="lines" select="cac:InvoiceLine"/>
    </xsl:call-template>
  </xsl:template>

  <xsl:template name="document">
    <xsl:param name="type"/>
    <xsl:param name="lines"/>
    <xr:invoice>
      <xr:Invoice_number><xsl:value-of select="cbc:ID"/></xr:Invoice_number>
      <xr:Invoice_issue_date><xsl:value-of select="cbc:IssueDate"/></xr:Invoice_issue_date>
      <xr:Invoice_type_code><xsl:value-of select="$type"/></xr:Invoice_type_code>
      <xr:Invoice_currency_code><xsl:value-of select="cbc:DocumentCurrencyCode"/></xr:Invoice_currency_code>
      <xr:Payment_due_date><xsl:value-of select="cbc:DueDate"/></xr:Payment_due_date>
      <xr:Buyer_reference><xsl:value-of select="cbc:BuyerReference"/></xr:Buyer_reference>
      <xr:Purchase_order_reference><xsl:value-of select="cac:OrderReference/cbc:ID"/></xr:Purchase_order_reference>
      <xsl:for-each select="cbc:Note">
        <xr:Invoice_note><xsl:value-of select="."/></xr:Invoice_note>
      </xsl:for-each>
      <xr:SELLER>
        <xsl:apply-templates select="cac:AccountingSupplierParty/cac:Party"/>
      </xr:SELLER>
      <xr:BUYER>
        <xsl:apply-templates select="cac:AccountingCustomerParty/cac:Party"/>
      </xr:BUYER>
      <xr:PAYMENT_INSTRUCTIONS>
        <xr:Payment_means_type_code><xsl:value-of select="cac:PaymentMeans[1]/cbc:PaymentMeansCode"/></xr:Payment_means_type_code>
        <xr:Remittance_information><xsl:value-of select="cac:PaymentMeans[1]/cbc:PaymentID"/></xr:Remittance_information>
        <xr:Payment_account_identifier><xsl:value-of select="cac:PaymentMeans[1]/cac:PayeeFinancialAccount/cbc:ID"/></xr:Payment_account_identifier>
        <xr:Payment_account_name><xsl:value-of select="cac:PaymentMeans[1]/cac:PayeeFinancialAccount/cbc:Name"/></xr:Payment_account_name>
        <xr:Payment_service_provider_identifier><xsl:value-of select="cac:PaymentMeans[1]/cac:PayeeFinancialAccount/cac:FinancialInstitutionBranch/cbc:ID"/></xr:Payment_service_provider_identifier>
        <xr:Payment_terms><xsl:value-of select="cac:PaymentTerms/cbc:Note"/></xr:Payment_terms>
      </xr:PAYMENT_INSTRUCTIONS>
      <xr:DOCUMENT_TOTALS>
        <xsl:for-each select="cac:LegalMonetaryTotal">
          <xr:Sum_of_Invoice_line_net_amount><xsl:value-of select="cbc:LineExtensionAmount"/></xr:Sum_of_Invoice_line_net_amount>
          <xr:Invoice_total_amount_without_VAT><xsl:value-of select="cbc:TaxExclusiveAmount"/></xr:Invoice_total_amount_without_VAT>
          <xr:Invoice_total_VAT_amount><xsl:value-of select="../cac:TaxTotal[1]/cbc:TaxAmount"/></xr:Invoice_total_VAT_amount>
          <xr:Invoice_total_amount_with_VAT><xsl:value-of select="cbc:TaxInclusiveAmount"/></xr:Invoice_total_amount_with_VAT>
          <xr:Paid_amount><xsl:value-of select="cbc:PrepaidAmount"/></xr:Paid_amount>
          <xr:Amount_due_for_payment><xsl:value-of select="cbc:PayableAmount"/></xr:Amount_due_for_payment>
        </xsl:for-each>
      </xr:DOCUMENT_TOTALS>
      <xsl:for-each select="cac:TaxTotal/cac:TaxSubtotal">
        <xr:VAT_BREAKDOWN>
          <xr:VAT_category_code><xsl:value-of select="cac:TaxCategory/cbc:ID"/></xr:VAT_category_code>
          <xr:VAT_category_rate><xsl:value-of select="cac:TaxCategory/cbc:Percent"/></xr:VAT_category_rate>
          <xr:VAT_category_taxable_amount><xsl:value-of select="cbc:TaxableAmount"/></xr:VAT_category_taxable_amount>
          <xr:VAT_category_tax_amount><xsl:value-of select="cbc:TaxAmount"/></xr:VAT_category_tax_amount>
        </xr:VAT_BREAKDOWN>
      </xsl:for-each>
      <xsl:apply-templates select="$lines"/>
    </xr:invoice>
  </xsl:template>

  <xsl:template match="cac:Party">
    <xr:Name><xsl:value-of select="cac:PartyLegalEntity/cbc:RegistrationName"/></xr:Name>
    <xr:Address_line_1><xsl:value-of select="cac:PostalAddress/cbc:StreetName"/></xr:Address_line_1>
    <xr:Post_code><xsl:value-of select="cac:PostalAddress/cbc:PostalZone"/></xr:Post_code>
    <xr:City><xsl:value-of select="cac:PostalAddress/cbc:CityName"/></xr:City>
    <xr:Country_code><xsl:value-of select="cac:PostalAddress/cac:Country/cbc:IdentificationCode"/></xr:Country_code>
    <xr:VAT_identifier><xsl:value-of select="cac:PartyTaxScheme[cac:TaxScheme/cbc:ID = 'VAT']/cbc:CompanyID"/></xr:VAT_identifier>
    <xr:Contact_point><xsl:value-of select="cac:Contact/cbc:Name"/></xr:Contact_point>
    <xr:Contact_telephone_number><xsl:value-of select="cac:Contact/cbc:Telephone"/></xr:Contact_telephone_number>
    <xr:Contact_email_address><xsl:value-of select="cac:Contact/cbc:ElectronicMail"/></xr:Contact_email_address>
  </xsl:template>

  <xsl:template match="cac:InvoiceLine">
    <xsl:call-template name="line">
      <xsl:with-param name="quantity" select="cbc:InvoicedQuantity"/>
    </xsl:call-template>
  </xsl:template>

  <xsl:template name="line">
    <xsl:param name="quantity"/>
    <xr:INVOICE_LINE>
      <xr:Invoice_line_identifier><xsl:value-of select="cbc:ID"/></xr:Invoice_line_identifier>
      <xr:Item_name><xsl:value-of select="cac:Item/cbc:Name"/></xr:Item_name>
      <xr:Item_description><xsl:value-of select="cac:Item/cbc:Description"/></xr:Item_description>
      <xr:Item_Sellers_identifier><xsl:value-of select="cac:Item/cac:SellersItemIdentification/cbc:ID"/></xr:Item_Sellers_identifier>
      <xr:Invoiced_quantity><xsl:value-of select="$quantity"/></xr:Invoiced_quantity>
      <xr:Invoiced_quantity_unit_of_measure_code><xsl:value-of select="$quantity/@unitCode"/></xr:Invoiced_quantity_unit_of_measure_code>
      <xr:Item_net_price><xsl:value-of select="cac:Price/cbc:PriceAmount"/></xr:Item_net_price>
      <xr:Invoiced_item_VAT_rate><xsl:value-of select="cac:Item/cac:ClassifiedTaxCategory/cbc:Percent"/></xr:Invoiced_item_VAT_rate>
      <xr:Invoice_line_net_amount><xsl:value-of select="cbc:LineExtensionAmount"/></xr:Invoice_line_net_amount>
    </xr:INVOICE_LINE>
  </xsl:template>

</xsl:stylesheet>
