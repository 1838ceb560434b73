<?xml version="1.0" encoding="utf-8"?>
<!-- Export transform of this report (resource "rptIxletec_MicroSSRxslt"): writes the export data the report built
     (the <output> document frmProduceReports assembles from GetExportData) to the export file as it is. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/">
    <xsl:copy-of select="output" />
  </xsl:template>
</xsl:stylesheet>
