<?xml version="1.0" encoding="UTF-8"?>
<!-- The XRechnung intermediate form as an HTML page for a person to read: seller and buyer, dates
     and references, lines, VAT breakdown, totals and payment. -->
<xsl:stylesheet version="2.0"
    xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:xr="urn:ce.eu:en16931:2017:xoev-de:kosit:standard:xrechnung-1"
    exclude-result-prefixes="xr">

  <xsl:output method="html" encoding="UTF-8" indent="yes"/>

  <xsl:template match="/xr:invoice">
    <html lang="de">
      <head>
        <title><xsl:value-of select="if (xr:Invoice_type_code = '381') then 'Gutschrift' else 'Rechnung'"/><xsl:text> </xsl:text><xsl:value-of select="xr:Invoice_number"/></title>
        <style>body { font-family: sans-serif; margin: 2em; } table { border-collapse: collapse; } td, th { border: 1px solid #999; padding: 0.2em 0.5em; } td.n { text-align: right; } .parties td { border: none; vertical-align: top; padding-right: 4em; }</style>
      </head>
      <body>
        <h1><xsl:value-of select="if (xr:Invoice_type_code = '381') then 'Gutschrift' else 'Rechnung'"/><xsl:text> </xsl:text><xsl:value-of select="xr:Invoice_number"/></h1>
        <table class="parties">
          <tr>
            <td><h2>Verkäufer</h2><xsl:apply-templates select="xr:SELLER"/></td>
            <td><h2>Käufer</h2><xsl:apply-templates select="xr:BUYER"/></td>
          </tr>
        </table>
        <h2>Angaben zum Beleg</h2>
        <p>
          Rechnungsdatum: <xsl:value-of select="xr:Invoice_issue_date"/><br/>
          Fälligkeitsdatum: <xsl:value-of select="xr:Payment_due_date"/><br/>
          Käuferreferenz (Leitweg-ID): <xsl:value-of select="xr:Buyer_reference"/><br/>
          Bestellnummer: <xsl:value-of select="xr:Purchase_order_reference"/><br/>
          Währung: <xsl:value-of select="xr:Invoice_currency_code"/>
        </p>
        <xsl:for-each select="xr:Invoice_note"><p><xsl:value-of select="."/></p></xsl:for-each>
        <h2>Positionen</h2>
        <table>
          <tr><th>Pos.</th><th>Artikel</th><th>Bezeichnung</th><th>Menge</th><th>Einheit</th><th>Preis</th><th>USt %</th><th>Netto</th></tr>
          <xsl:for-each select="xr:INVOICE_LINE">
            <tr>
              <td><xsl:value-of select="xr:Invoice_line_identifier"/></td>
              <td><xsl:value-of select="xr:Item_Sellers_identifier"/></td>
              <td><xsl:value-of select="xr:Item_name"/><xsl:if test="normalize-space(xr:Item_description)"><br/><xsl:value-of select="xr:Item_description"/></xsl:if></td>
              <td class="n"><xsl:value-of select="xr:Invoiced_quantity"/></td>
              <td><xsl:value-of select="xr:Invoiced_quantity_unit_of_measure_code"/></td>
              <td class="n"><xsl:value-of select="xr:Item_net_price"/></td>
              <td class="n"><xsl:value-of select="xr:Invoiced_item_VAT_rate"/></td>
              <td class="n"><xsl:value-of select="xr:Invoice_line_net_amount"/></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Umsatzsteuer</h2>
        <table>
          <tr><th>Kategorie</th><th>Satz %</th><th>Nettobetrag</th><th>Steuerbetrag</th></tr>
          <xsl:for-each select="xr:VAT_BREAKDOWN">
            <tr>
              <td><xsl:value-of select="xr:VAT_category_code"/></td>
              <td class="n"><xsl:value-of select="xr:VAT_category_rate"/></td>
              <td class="n"><xsl:value-of select="xr:VAT_category_taxable_amount"/></td>
              <td class="n"><xsl:value-of select="xr:VAT_category_tax_amount"/></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Summen</h2>
        <table>
          <xsl:for-each select="xr:DOCUMENT_TOTALS">
            <tr><td>Summe Positionen netto</td><td class="n"><xsl:value-of select="xr:Sum_of_Invoice_line_net_amount"/></td></tr>
            <tr><td>Gesamtbetrag ohne USt</td><td class="n"><xsl:value-of select="xr:Invoice_total_amount_without_VAT"/></td></tr>
            <tr><td>Umsatzsteuer</td><td class="n"><xsl:value-of select="xr:Invoice_total_VAT_amount"/></td></tr>
            <tr><td>Gesamtbetrag mit USt</td><td class="n"><xsl:value-of select="xr:Invoice_total_amount_with_VAT"/></td></tr>
            <tr><td>Bereits gezahlt</td><td class="n"><xsl:value-of select="xr:Paid_amount"/></td></tr>
            <tr><th>Zahlbetrag</th><th class="n"><xsl:value-of select="xr:Amount_due_for_payment"/></th></tr>
          </xsl:for-each>
        </table>
        <h2>Zahlung</h2>
        <p>
          <xsl:for-each select="xr:PAYMENT_INSTRUCTIONS">
            Zahlungsart (Code): <xsl:value-of select="xr:Payment_means_type_code"/><br/>
            Verwendungszweck: <xsl:value-of select="xr:Remittance_information"/><br/>
            IBAN: <xsl:value-of select="xr:Payment_account_identifier"/><br/>
            Kontoinhaber: <xsl:value-of select="xr:Payment_account_name"/><br/>
            BIC: <xsl:value-of select="xr:Payment_service_provider_identifier"/><br/>
            Zahlungsbedingungen: <xsl:value-of select="xr:Payment_terms"/>
          </xsl:for-each>
        </p>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="xr:SELLER | xr:BUYER">
    <xsl:value-of select="xr:Name"/><br/>
    <xsl:value-of select="xr:Address_line_1"/><br/>
    <xsl:value-of select="xr:Country_code"/>-<xsl:value-of select="xr:Post_code"/><xsl:text> </xsl:text><xsl:value-of select="xr:City"/><br/>
    USt-IdNr.: <xsl:value-of select="xr:VAT_identifier"/><br/>
    Kontakt: <xsl:value-of select="xr:Contact_point"/>, <xsl:value-of select="xr:Contact_telephone_number"/>, <xsl:value-of select="xr:Contact_email_address"/>
  </xsl:template>

</xsl:stylesheet>
