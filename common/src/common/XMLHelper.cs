namespace com.selrorex.common
{
	public class XMLHelper
	{
		/// <summary>
		/// A builder that validates against the XML schema in schemaFile when that file exists
		/// (documents without a namespace); otherwise one that only checks well-formedness.
		/// </summary>
		public static org.jdom.input.SAXBuilder getValidatingBuilder(System.String schemaFile)
		{
			org.jdom.input.SAXBuilder builder = new org.jdom.input.SAXBuilder();
			if (schemaFile != null && System.IO.File.Exists(schemaFile))
			{
				builder.setValidation(true);
				builder.setFeature("http://apache.org/xml/features/validation/schema", true);
				builder.setProperty("http://apache.org/xml/properties/schema/external-noNamespaceSchemaLocation", schemaFile);
			}
			return builder;
		}
		
		/// <summary>An outputter writing indented documents, one element per line.</summary>
		public static org.jdom.output.XMLOutputter getOutputter()
		{
			org.jdom.output.XMLOutputter outputter = new org.jdom.output.XMLOutputter();
			outputter.setNewlines(true);
			outputter.setIndent(true);
			outputter.setTextTrim(true);
			return outputter;
		}
	}
}
