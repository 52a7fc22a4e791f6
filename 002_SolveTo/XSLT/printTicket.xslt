<?xml version="1.0" encoding="utf-8"?>
<!-- Печатная форма реестра тикетов: принятые тикеты (dsIOTC.tblAcceptedTickets, WriteXml без схемы и пространства имен)
     в HTML, по тикету на страницу. frmTicketReestr.PrintReestr. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template name="date">
    <xsl:param name="d"/>
    <xsl:if test="string-length($d) &gt;= 10">
      <xsl:value-of select="concat(substring($d, 9, 2), '.', substring($d, 6, 2), '.', substring($d, 1, 4))"/>
    </xsl:if>
  </xsl:template>

  <xsl:template name="yesno">
    <xsl:param name="b"/>
    <xsl:choose>
      <xsl:when test="$b = 'true'">да</xsl:when>
      <xsl:otherwise>нет</xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template match="/">
    <html>
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
        <title>Реестр тикетов</title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          h2 { font-size: 12pt; text-align: center; }
          table { border-collapse: collapse; width: 100%; margin-bottom: 12pt; }
          td, th { border: 1px solid #000; padding: 2pt 4pt; vertical-align: top; }
          th { background: #ddd; text-align: left; }
          td.n { text-align: right; }
          .ticket { page-break-after: always; }
        </style>
      </head>
      <body>
        <xsl:for-each select="//tblAcceptedTickets">
          <xsl:sort select="AcceptedTicketID" data-type="number"/>
          <div class="ticket">
            <h2>
              Тикет № <xsl:value-of select="AcceptedTicketID"/> от
              <xsl:call-template name="date"><xsl:with-param name="d" select="ContractDate"/></xsl:call-template>
            </h2>
            <table>
              <tr><th>Рынок</th><td><xsl:value-of select="MarketPlaceName"/></td><th>Биржа</th><td><xsl:value-of select="StockExchangeName"/></td></tr>
              <tr><th>Статус</th><td><xsl:value-of select="Status"/></td><th>Сделка с ЦК</th><td><xsl:call-template name="yesno"><xsl:with-param name="b" select="IsCCP"/></xsl:call-template></td></tr>
            </table>
            <table>
              <tr><th colspan="4">Ценная бумага</th></tr>
              <tr><th>Эмитент</th><td><xsl:value-of select="EmmitName"/></td><th>ЕДРПОУ эмитента</th><td><xsl:value-of select="EMMIT_EDRP"/></td></tr>
              <tr><th>ISIN</th><td><xsl:value-of select="ISIN"/></td><th>Тикер</th><td><xsl:value-of select="TICKER"/></td></tr>
              <tr><th>Вид</th><td><xsl:value-of select="PaperTypeName"/></td><th>Серия</th><td><xsl:value-of select="Series"/></td></tr>
              <tr><th>Номинал</th><td class="n"><xsl:value-of select="PAPERS_COS"/></td><th>Валюта</th><td><xsl:value-of select="CurrencyCode"/></td></tr>
            </table>
            <table>
              <tr><th colspan="4">Условия</th></tr>
              <tr><th>Цена</th><td class="n"><xsl:value-of select="Price"/></td><th>Количество</th><td class="n"><xsl:value-of select="Quantity"/></td></tr>
              <tr><th>Сумма</th><td class="n"><xsl:value-of select="SUMM"/></td><th>НКД</th><td class="n"><xsl:value-of select="NKD"/></td></tr>
              <tr>
                <th>Срок поставки</th><td><xsl:call-template name="date"><xsl:with-param name="d" select="TermDelivery"/></xsl:call-template></td>
                <th>Срок оплаты</th><td><xsl:call-template name="date"><xsl:with-param name="d" select="TermPayment"/></xsl:call-template></td>
              </tr>
              <xsl:if test="MarketPlaceID = 3">
                <tr><th colspan="4">Вторая часть РЕПО</th></tr>
                <tr><th>Цена</th><td class="n"><xsl:value-of select="Price2"/></td><th>Сумма</th><td class="n"><xsl:value-of select="Summ2"/></td></tr>
                <tr>
                  <th>Дата</th><td><xsl:call-template name="date"><xsl:with-param name="d" select="TermPart2"/></xsl:call-template></td>
                  <th>НКД</th><td class="n"><xsl:value-of select="NKD2"/></td>
                </tr>
                <tr><th>Период, дн.</th><td class="n"><xsl:value-of select="RepoPeriod"/></td><th>Доходность, % (сумма)</th><td class="n"><xsl:value-of select="RepoRate"/> (<xsl:value-of select="RepoRateSum"/>)</td></tr>
              </xsl:if>
            </table>
            <table>
              <tr><th></th><th>Продавец</th><th>Покупатель</th></tr>
              <tr><th>Тикет</th><td><xsl:value-of select="AskTicket"/></td><td><xsl:value-of select="BidTicket"/></td></tr>
              <tr><th>Брокер</th><td><xsl:value-of select="AskBrokerName"/> (<xsl:value-of select="AskBrokerID"/>)</td><td><xsl:value-of select="BidBrokerName"/> (<xsl:value-of select="BidBrokerID"/>)</td></tr>
              <tr><th>ЕДРПОУ брокера</th><td><xsl:value-of select="AskEDRPOU"/></td><td><xsl:value-of select="BidEDRPOU"/></td></tr>
              <tr><th>Адрес</th><td><xsl:value-of select="AskLawerAddress"/></td><td><xsl:value-of select="BidLawerAddress"/></td></tr>
              <tr><th>Телефон, факс</th><td><xsl:value-of select="AskPhone"/>&#160;<xsl:value-of select="AskFax"/></td><td><xsl:value-of select="BidPhone"/>&#160;<xsl:value-of select="BidFax"/></td></tr>
              <tr><th>Клиент</th><td><xsl:value-of select="AskClientName"/></td><td><xsl:value-of select="BidClientName"/></td></tr>
              <tr><th>ЕДРПОУ / ИНН клиента</th><td><xsl:value-of select="AskClientEDRPOU"/>&#160;<xsl:value-of select="AskClientINN"/></td><td><xsl:value-of select="BidClientEDRPOU"/>&#160;<xsl:value-of select="BidClientINN"/></td></tr>
            </table>
            <table>
              <tr><td style="border:none; width:50%">Продавец ____________________</td><td style="border:none">Покупатель ____________________</td></tr>
            </table>
          </div>
        </xsl:for-each>
        <xsl:if test="not(//tblAcceptedTickets)">
          <p>Нет тикетов для печати.</p>
        </xsl:if>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
