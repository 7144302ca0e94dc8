<?xml version="1.0" encoding="UTF-8"?>
<!-- UBL CreditNote (XRechnung) to the intermediate form: as ubl-invoice-xr.xsl, with the credit
     note's root, type code, lines and quantities. -->
<xsl:stylesheet version="2.0"
    xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:ubl="urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2"
    xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"
    xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"
    exclude-result-prefixes="ubl cac cbc">

  <xsl:import href="ubl-invoice-xr.xsl"/>

  <xsl:template match="/ubl:CreditNote">
    <xsl:call-template name="document">
      <xsl:with-param name="type" select="cbc:CreditNoteTypeCode"/>
      <xsl:with-param name="lines" select="cac:CreditNoteLine"/>
    </xsl:call-template>
  </xsl:template>

  <xsl:template match="cac:CreditNoteLine">
    <xsl:call-template name="line">
      <xsl:with-param name="quantity" select="cbc:CreditedQuantity"/>
    </xsl:call-template>
  </xsl:template>

</xsl:stylesheet>
