/*
 * Classes that XmlSerializer maps to and from an ALTO v3 document. The root alto holds a
 * description of the source image and the OCR processing, the paragraph styles, and a layout of
 * pages. Each page's print space holds text blocks, then text lines, then strings, and also
 * illustrations. Every type carries the ALTO v3 namespace, so elements in any other namespace are
 * not read into these classes.
 */
using System.Xml.Serialization;

namespace AgoraAlto
{
	/// <summary>
	/// Root of an ALTO v3 document.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	[XmlRoot(Namespace = "http://www.loc.gov/standards/alto/ns-v3#", IsNullable = false)]
	public partial class alto
	{
		/// <summary>
		/// The serializer writes Description, Styles and Layout in this order, and a missing child
		/// element leaves its property null.
		/// </summary>
		public altoDescription Description { get; set; }

		public altoStyles Styles { get; set; }

		public altoLayout Layout { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class altoDescription
	{
		public altoDescriptionMeasurementUnit MeasurementUnit { get; set; }

		/// <summary>
		/// The serializer writes MeasurementUnit only when this flag is true, and sets the flag
		/// when the element is read. A false flag with the value pixel therefore means the element
		/// was absent, since pixel is the enum default.
		/// </summary>
		[XmlIgnore]
		public bool MeasurementUnitSpecified { get; set; }

		public sourceImageInformationType sourceImageInformation { get; set; }

		/// <summary>
		/// There is no wrapper element, so each OCRProcessing element repeats directly under
		/// Description. The array stays null when none is present.
		/// </summary>
		[XmlElement("OCRProcessing")]
		public altoDescriptionOCRProcessing[] OCRProcessing { get; set; }
	}

	/// <summary>
	/// Each member is written as its own name, so the element text must match one of these names
	/// exactly or deserialization fails.
	/// </summary>
	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public enum altoDescriptionMeasurementUnit
	{
		pixel,
		mm10,
		inch1200,
	}

	[XmlType(Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class sourceImageInformationType
	{
		public string fileName { get; set; }

		[XmlElement("fileIdentifier")]
		public fileIdentifierType[] fileIdentifier { get; set; }
	}

	[XmlType(Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class fileIdentifierType
	{
		/// <summary>
		/// This is mapped as an attribute, and no property maps the text inside the fileIdentifier
		/// element.
		/// </summary>
		[XmlAttribute]
		public string fileIdentifierLocation { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class altoDescriptionOCRProcessing
	{
		public processingStepType ocrProcessingStep { get; set; }

		[XmlAttribute]
		public string ID { get; set; }
	}

	[XmlType(Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class processingStepType
	{
		/// <summary>
		/// Several processingStepDescription elements may appear, and they are kept in document
		/// order.
		/// </summary>
		[XmlElement("processingStepDescription")]
		public string[] processingStepDescription { get; set; }

		public string processingStepSettings { get; set; }

		public processingSoftwareType processingSoftware { get; set; }
	}

	[XmlType(Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class processingSoftwareType
	{
		public string softwareName { get; set; }

		public string softwareVersion { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class altoStyles
	{
		[XmlElement("ParagraphStyle")]
		public altoStylesParagraphStyle[] ParagraphStyle { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class altoStylesParagraphStyle
	{
		/// <summary>
		/// Style IDs are plain strings, and nothing here ties them to the STYLEREFS values of
		/// blocks, lines or strings.
		/// </summary>
		[XmlAttribute]
		public string ID { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class altoLayout
	{
		[XmlElement("Page")]
		public altoLayoutPage[] Page { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class altoLayoutPage
	{
		public PageSpaceType PrintSpace { get; set; }

		[XmlAttribute]
		public string ID { get; set; }

		[XmlAttribute]
		public float HEIGHT { get; set; }

		/// <summary>
		/// A page's HEIGHT and WIDTH are written only when these flags are true. A page read
		/// without those attributes keeps 0 with the flag false.
		/// </summary>
		[XmlIgnore]
		public bool HEIGHTSpecified { get; set; }

		[XmlAttribute]
		public float WIDTH { get; set; }

		[XmlIgnore]
		public bool WIDTHSpecified { get; set; }
	}

	[XmlType(Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class PageSpaceType
	{
		/// <summary>
		/// Text blocks and illustrations go into separate arrays, so their interleaving is lost on
		/// writing: all TextBlock elements come out before all Illustration elements.
		/// </summary>
		[XmlElement("TextBlock")]
		public TextBlockType[] TextBlock { get; set; }

		[XmlElement("Illustration")]
		public IllustrationType[] Illustration { get; set; }

		/// <summary>
		/// The print space has no Specified flags, so HEIGHT, WIDTH, HPOS and VPOS are always
		/// written, as 0 when never set.
		/// </summary>
		[XmlAttribute]
		public float HEIGHT { get; set; }

		[XmlAttribute]
		public float WIDTH { get; set; }

		[XmlAttribute]
		public float HPOS { get; set; }

		[XmlAttribute]
		public float VPOS { get; set; }
	}

	[XmlType(Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class TextBlockType
	{
		[XmlElement("TextLine")]
		public TextBlockTypeTextLine[] TextLine { get; set; }

		[XmlAttribute]
		public string ID { get; set; }

		[XmlAttribute]
		public string STYLEREFS { get; set; }

		[XmlAttribute]
		public float HEIGHT { get; set; }

		[XmlAttribute]
		public float WIDTH { get; set; }

		[XmlAttribute]
		public float HPOS { get; set; }

		[XmlAttribute]
		public float VPOS { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class TextBlockTypeTextLine
	{
		[XmlElement("String")]
		public StringType[] String { get; set; }

		[XmlAttribute]
		public string ID { get; set; }

		[XmlAttribute]
		public string STYLEREFS { get; set; }

		[XmlAttribute]
		public float HEIGHT { get; set; }

		[XmlAttribute]
		public float WIDTH { get; set; }

		[XmlAttribute]
		public float HPOS { get; set; }

		[XmlAttribute]
		public float VPOS { get; set; }
	}

	[XmlType(Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class StringType
	{
		[XmlAttribute]
		public string ID { get; set; }

		[XmlAttribute]
		public string STYLEREFS { get; set; }

		[XmlAttribute]
		public float HEIGHT { get; set; }

		/// <summary>
		/// All four geometry attributes of a string are optional through these flags. Code that
		/// builds a StringType must set each flag to true, or that position or size is left out of
		/// the output.
		/// </summary>
		[XmlIgnore]
		public bool HEIGHTSpecified { get; set; }

		[XmlAttribute]
		public float WIDTH { get; set; }

		[XmlIgnore]
		public bool WIDTHSpecified { get; set; }

		[XmlAttribute]
		public float HPOS { get; set; }

		[XmlIgnore]
		public bool HPOSSpecified { get; set; }

		[XmlAttribute]
		public float VPOS { get; set; }

		[XmlIgnore]
		public bool VPOSSpecified { get; set; }

		/// <summary>
		/// The string's text travels in this attribute, not as element text.
		/// </summary>
		[XmlAttribute]
		public string CONTENT { get; set; }
	}

	[XmlType(Namespace = "http://www.loc.gov/standards/alto/ns-v3#")]
	public partial class IllustrationType
	{
		[XmlAttribute]
		public string ID { get; set; }

		[XmlAttribute]
		public string STYLEREFS { get; set; }

		[XmlAttribute]
		public float HEIGHT { get; set; }

		[XmlAttribute]
		public float WIDTH { get; set; }

		[XmlAttribute]
		public float HPOS { get; set; }

		[XmlAttribute]
		public float VPOS { get; set; }
	}
}
