/*
 * Holds a fixed set of named chart formatting presets as one XML document in a string constant,
 * with an inline XSD schema ahead of the data. The schema marks the root with msdata:IsDataSet,
 * which is the layout System.Data.DataSet uses for XML carrying its own schema: one repeating
 * Schemes element acts as a table, and each child element acts as a string column. Eight Schemes
 * entries follow the schema. Each one supplies a SchemeName and any subset of the optional
 * formatting values. The class has no logic, so the string is the whole contract with whatever
 * reads it.
 */
using System;
namespace WebChart.Design
{
	/// <summary>
	/// Nothing here holds instance state. ChartSchemes is a const, so it is implicitly static and
	/// is read as AutoFormatSchemes.ChartSchemes without creating an object.
	/// </summary>
	public class AutoFormatSchemes
	{
		/// <summary>
		/// The empty public constructor does no setup. An instance created with it exposes nothing
		/// that the static constant does not already provide.
		/// </summary>
		public AutoFormatSchemes()
		{
		}

		public const string ChartSchemes = @"
<DbSchemes>
  <xs:schema id=""DbSchemes"" xmlns="""" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" xmlns:msdata=""urn:schemas-microsoft-com:xml-msdata"">
    <xs:element name=""DbSchemes"" msdata:IsDataSet=""true"">
      <xs:complexType>
        <xs:choice maxOccurs=""unbounded"">
          <xs:element name=""Schemes"">
            <xs:complexType>
              <xs:sequence>
                <xs:element name=""SchemeName"" type=""xs:string"" />
                <xs:element name=""ShowTitlesOnBackground"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""GridLines"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""ChartPadding"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Padding"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""TopPadding"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""HasChartLegend"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Background-Type"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Background-Color"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Background-HatchStyle"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Background-ForeColor"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Background-Angle"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Background-StartPoint"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Background-EndPoint"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""PlotBackground-Type"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""PlotBackground-Color"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""PlotBackground-HatchStyle"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""PlotBackground-ForeColor"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""PlotBackground-Angle"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""PlotBackground-StartPoint"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""PlotBackground-EndPoint"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Border-EndCap"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Border-DashStyle"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Border-StartCap"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Border-Color"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Border-Width"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""Border-LineJoin"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""ChartTitle-ForeColor"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""ChartTitle-StringFormat"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""ChartTitle-Font"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""YTitle-ForeColor"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""YTitle-StringFormat"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""YTitle-Font"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""XTitle-ForeColor"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""XTitle-StringFormat"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""XTitle-Font"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""YAxisFont-ForeColor"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""YAxisFont-StringFormat"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""YAxisFont-Font"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""XAxisFont-ForeColor"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""XAxisFont-StringFormat"" type=""xs:string"" minOccurs=""0"" />
                <xs:element name=""XAxisFont-Font"" type=""xs:string"" minOccurs=""0"" />
              </xs:sequence>
            </xs:complexType>
          </xs:element>
        </xs:choice>
      </xs:complexType>
    </xs:element>
  </xs:schema>
  <Schemes>
    <SchemeName>Remove Auto Format</SchemeName>
  </Schemes>
  <Schemes>
    <SchemeName>Colorful 1</SchemeName>
	<HasChartLegend>False</HasChartLegend>
	<Padding>13</Padding>
	<XTitle-ForeColor>255, 255, 204</XTitle-ForeColor>
	<XTitle-StringFormat>Center,Near,Character,LineLimit</XTitle-StringFormat>
	<XTitle-Font>Tahoma, 8pt, style=Bold</XTitle-Font>
	<YTitle-ForeColor>255, 255, 204</YTitle-ForeColor>
	<YTitle-StringFormat>Center,Near,Character,DirectionVertical</YTitle-StringFormat>
	<YTitle-Font>Tahoma, 8pt, style=Bold</YTitle-Font>
	<ChartTitle-ForeColor>255, 255, 204</ChartTitle-ForeColor>
	<ChartTitle-StringFormat>Center,Near,Character,LineLimit</ChartTitle-StringFormat>
	<ChartTitle-Font>Tahoma, 10pt, style=Bold</ChartTitle-Font>
	<XAxisFont-ForeColor>51, 0, 153</XAxisFont-ForeColor>
	<XAxisFont-StringFormat>Center,Near,Character,LineLimit</XAxisFont-StringFormat>
	<XAxisFont-Font>Tahoma, 8pt, style=Bold</XAxisFont-Font>
	<YAxisFont-ForeColor>51, 0, 153</YAxisFont-ForeColor>
	<YAxisFont-StringFormat>Far,Near,Character,LineLimit</YAxisFont-StringFormat>
	<YAxisFont-Font>Tahoma, 8pt, style=Bold</YAxisFont-Font>
    <Border-Color>204, 153, 102</Border-Color>
    <Background-Type>Solid</Background-Type>
    <Background-ForeColor>Black</Background-ForeColor>
    <Background-Color>#990000</Background-Color>
    <PlotBackground-Type>Solid</PlotBackground-Type>
    <PlotBackground-ForeColor>Black</PlotBackground-ForeColor>
    <PlotBackground-Color>White</PlotBackground-Color>
  </Schemes>
  <Schemes>
    <SchemeName>Colorful 2</SchemeName>
	<HasChartLegend>False</HasChartLegend>
	<Padding>13</Padding>
	<XTitle-ForeColor>204, 204, 255</XTitle-ForeColor>
	<XTitle-StringFormat>Center,Near,Character,LineLimit</XTitle-StringFormat>
	<XTitle-Font>Tahoma, 8pt, style=Bold</XTitle-Font>
	<YTitle-ForeColor>204, 204, 255</YTitle-ForeColor>
	<YTitle-StringFormat>Center,Near,Character,DirectionVertical</YTitle-StringFormat>
	<YTitle-Font>Tahoma, 8pt, style=Bold</YTitle-Font>
	<ChartTitle-ForeColor>204, 204, 255</ChartTitle-ForeColor>
	<ChartTitle-StringFormat>Center,Near,Character,LineLimit</ChartTitle-StringFormat>
	<ChartTitle-Font>Tahoma, 10pt, style=Bold</ChartTitle-Font>
	<XAxisFont-ForeColor>0, 153, 153</XAxisFont-ForeColor>
	<XAxisFont-StringFormat>Center,Near,Character,LineLimit</XAxisFont-StringFormat>
	<XAxisFont-Font>Tahoma, 8pt, style=Bold</XAxisFont-Font>
	<YAxisFont-ForeColor>0, 153, 153</YAxisFont-ForeColor>
	<YAxisFont-StringFormat>Far,Near,Character,LineLimit</YAxisFont-StringFormat>
	<YAxisFont-Font>Tahoma, 8pt, style=Bold</YAxisFont-Font>
    <Border-Color>51, 102, 204</Border-Color>
    <Background-Type>Solid</Background-Type>
    <Background-ForeColor>Black</Background-ForeColor>
    <Background-Color>#003399</Background-Color>
    <PlotBackground-Type>Solid</PlotBackground-Type>
    <PlotBackground-ForeColor>Black</PlotBackground-ForeColor>
    <PlotBackground-Color>White</PlotBackground-Color>
  </Schemes>
  <Schemes>
    <SchemeName>Colorful 3</SchemeName>
	<HasChartLegend>False</HasChartLegend>
	<Padding>13</Padding>
	<XTitle-ForeColor>White</XTitle-ForeColor>
	<XTitle-StringFormat>Center,Near,Character,LineLimit</XTitle-StringFormat>
	<XTitle-Font>Tahoma, 8pt, style=Bold</XTitle-Font>
	<YTitle-ForeColor>White</YTitle-ForeColor>
	<YTitle-StringFormat>Center,Near,Character,DirectionVertical</YTitle-StringFormat>
	<YTitle-Font>Tahoma, 8pt, style=Bold</YTitle-Font>
	<ChartTitle-ForeColor>White</ChartTitle-ForeColor>
	<ChartTitle-StringFormat>Center,Near,Character,LineLimit</ChartTitle-StringFormat>
	<ChartTitle-Font>Tahoma, 10pt, style=Bold</ChartTitle-Font>
	<XAxisFont-ForeColor>115, 138, 156</XAxisFont-ForeColor>
	<XAxisFont-StringFormat>Center,Near,Character,LineLimit</XAxisFont-StringFormat>
	<XAxisFont-Font>Tahoma, 8pt, style=Bold</XAxisFont-Font>
	<YAxisFont-ForeColor>115, 138, 156</YAxisFont-ForeColor>
	<YAxisFont-StringFormat>Far,Near,Character,LineLimit</YAxisFont-StringFormat>
	<YAxisFont-Font>Tahoma, 8pt, style=Bold</YAxisFont-Font>
    <Border-Color>222, 186, 132</Border-Color>
    <Border-Width>2</Border-Width>
    <Background-Type>Hatch</Background-Type>
    <Background-ForeColor>Silver</Background-ForeColor>
    <Background-HatchStyle>DiagonalBrick</Background-HatchStyle>
    <Background-Color>#A55129</Background-Color>
    <PlotBackground-Type>Solid</PlotBackground-Type>
    <PlotBackground-ForeColor>White</PlotBackground-ForeColor>
    <PlotBackground-Color>#FFF7E7</PlotBackground-Color>
  </Schemes>
  <Schemes>
    <SchemeName>Professional 1</SchemeName>
	<HasChartLegend>False</HasChartLegend>
	<Padding>13</Padding>
	<XTitle-ForeColor>White</XTitle-ForeColor>
	<XTitle-StringFormat>Center,Near,Character,LineLimit</XTitle-StringFormat>
	<XTitle-Font>Tahoma, 8pt, style=Bold</XTitle-Font>
	<YTitle-ForeColor>White</YTitle-ForeColor>
	<YTitle-StringFormat>Center,Near,Character,DirectionVertical</YTitle-StringFormat>
	<YTitle-Font>Tahoma, 8pt, style=Bold</YTitle-Font>
	<ChartTitle-ForeColor>DeepSkyBlue</ChartTitle-ForeColor>
	<ChartTitle-StringFormat>Near,Near,Character,LineLimit</ChartTitle-StringFormat>
	<ChartTitle-Font>Verdana, 10pt, style=Bold</ChartTitle-Font>
	<XAxisFont-ForeColor>115, 138, 156</XAxisFont-ForeColor>
	<XAxisFont-StringFormat>Center,Near,Character,LineLimit</XAxisFont-StringFormat>
	<XAxisFont-Font>Tahoma, 8pt, style=Bold</XAxisFont-Font>
	<YAxisFont-ForeColor>115, 138, 156</YAxisFont-ForeColor>
	<YAxisFont-StringFormat>Far,Near,Character,LineLimit</YAxisFont-StringFormat>
	<YAxisFont-Font>Tahoma, 8pt, style=Bold</YAxisFont-Font>
    <Border-Color>222, 186, 132</Border-Color>
    <Border-Width>2</Border-Width>
    <Background-Type>LinearGradient</Background-Type>
    <Background-Angle>90</Background-Angle>
    <Background-EndPoint>100, 400</Background-EndPoint>
    <Background-ForeColor>Gainsboro</Background-ForeColor>
    <Background-HatchStyle>DiagonalBrick</Background-HatchStyle>
    <Background-Color>#000084</Background-Color>
    <PlotBackground-Type>Solid</PlotBackground-Type>
    <PlotBackground-Color>#EEEEEE</PlotBackground-Color>
  </Schemes>
  <Schemes>
    <SchemeName>Simple 1</SchemeName>
	<HasChartLegend>False</HasChartLegend>
	<Padding>13</Padding>
	<XTitle-ForeColor>White</XTitle-ForeColor>
	<XTitle-StringFormat>Center,Near,Character,LineLimit</XTitle-StringFormat>
	<XTitle-Font>Tahoma, 8pt, style=Bold</XTitle-Font>
	<YTitle-ForeColor>White</YTitle-ForeColor>
	<YTitle-StringFormat>Center,Near,Character,DirectionVertical</YTitle-StringFormat>
	<YTitle-Font>Tahoma, 8pt, style=Bold</YTitle-Font>
	<ChartTitle-ForeColor>DeepSkyBlue</ChartTitle-ForeColor>
	<ChartTitle-StringFormat>Near,Near,Character,LineLimit</ChartTitle-StringFormat>
	<ChartTitle-Font>Verdana, 10pt, style=Bold</ChartTitle-Font>
	<XAxisFont-ForeColor>115, 138, 156</XAxisFont-ForeColor>
	<XAxisFont-StringFormat>Center,Near,Character,LineLimit</XAxisFont-StringFormat>
	<XAxisFont-Font>Tahoma, 8pt, style=Bold</XAxisFont-Font>
	<YAxisFont-ForeColor>115, 138, 156</YAxisFont-ForeColor>
	<YAxisFont-StringFormat>Far,Near,Character,LineLimit</YAxisFont-StringFormat>
	<YAxisFont-Font>Tahoma, 8pt, style=Bold</YAxisFont-Font>
    <Border-Color>51, 102, 102</Border-Color>
    <Background-Type>LinearGradient</Background-Type>
    <Background-Angle>0</Background-Angle>
    <Background-EndPoint>500, 500</Background-EndPoint>
    <Background-ForeColor>SteelBlue</Background-ForeColor>
    <Background-Color>#336666</Background-Color>
    <PlotBackground-Type>Solid</PlotBackground-Type>
    <PlotBackground-Color>White</PlotBackground-Color>
  </Schemes>
  <Schemes>
    <SchemeName>Colorful Cool</SchemeName>
	<HasChartLegend>False</HasChartLegend>
	<Padding>10</Padding>
    <ShowTitlesOnBackground>False</ShowTitlesOnBackground>
    <GridLines>Both</GridLines>
    <ChartPadding>30</ChartPadding>
    <TopPadding>20</TopPadding>
    <Background-Type>LinearGradient</Background-Type>
    <Background-Color>CornflowerBlue</Background-Color>
    <Background-ForeColor>#80FF80</Background-ForeColor>
    <Background-Angle>90</Background-Angle>
    <Background-StartPoint>0, 0</Background-StartPoint>
    <Background-EndPoint>100, 400</Background-EndPoint>
    <PlotBackground-Type>LinearGradient</PlotBackground-Type>
    <PlotBackground-Color>White</PlotBackground-Color>
    <PlotBackground-ForeColor>#FFFFC0</PlotBackground-ForeColor>
    <PlotBackground-Angle>90</PlotBackground-Angle>
    <PlotBackground-StartPoint>0, 0</PlotBackground-StartPoint>
    <PlotBackground-EndPoint>100, 400</PlotBackground-EndPoint>
    <Border-EndCap>Flat</Border-EndCap>
    <Border-DashStyle>Solid</Border-DashStyle>
    <Border-StartCap>Flat</Border-StartCap>
    <Border-Color>CornflowerBlue</Border-Color>
    <Border-Width>0</Border-Width>
    <Border-LineJoin>Miter</Border-LineJoin>
    <ChartTitle-ForeColor>White</ChartTitle-ForeColor>
    <ChartTitle-Font>Tahoma, 10pt, style=Bold</ChartTitle-Font>
	<XTitle-ForeColor>SteelBlue</XTitle-ForeColor>
	<XTitle-StringFormat>Center,Far,Character,LineLimit</XTitle-StringFormat>
	<XTitle-Font>Tahoma, 8pt, style=Bold</XTitle-Font>
	<YTitle-ForeColor>SteelBlue</YTitle-ForeColor>
	<YTitle-StringFormat>Near,Near,Character,DirectionVertical</YTitle-StringFormat>
	<YTitle-Font>Tahoma, 8pt, style=Bold</YTitle-Font>
  </Schemes>
  <Schemes>
    <SchemeName>Elegant</SchemeName>
    <ShowTitlesOnBackground>False</ShowTitlesOnBackground>
	<Padding>12</Padding>
    <GridLines>Both</GridLines>
    <ChartPadding>30</ChartPadding>
    <TopPadding>15</TopPadding>
    <HasChartLegend>False</HasChartLegend>
    <Background-Type>Solid</Background-Type>
    <Background-Color>SlateGray</Background-Color>
    <Background-ForeColor>Black</Background-ForeColor>
    <PlotBackground-Type>Solid</PlotBackground-Type>
    <PlotBackground-Color>Gray</PlotBackground-Color>
    <PlotBackground-ForeColor>Black</PlotBackground-ForeColor>
    <Border-Color>LightGray</Border-Color>
    <ChartTitle-ForeColor>White</ChartTitle-ForeColor>
    <ChartTitle-Font>Tahoma, 12pt, style=Bold</ChartTitle-Font>
    <YTitle-ForeColor>White</YTitle-ForeColor>
    <YTitle-Font>Tahoma, 8pt</YTitle-Font>
	<YTitle-StringFormat>Near,Near,Character,DirectionVertical</YTitle-StringFormat>
    <XTitle-ForeColor>White</XTitle-ForeColor>
    <XTitle-Font>Tahoma, 8pt</XTitle-Font>
	<XTitle-StringFormat>Center,Far,Character,LineLimit</XTitle-StringFormat>
    <YAxisFont-ForeColor>White</YAxisFont-ForeColor>
    <YAxisFont-Font>Tahoma, 8pt, style=Bold</YAxisFont-Font>
    <XAxisFont-ForeColor>White</XAxisFont-ForeColor>
    <XAxisFont-Font>Tahoma, 8pt, style=Bold</XAxisFont-Font>
  </Schemes>
</DbSchemes>
";

	}
}
