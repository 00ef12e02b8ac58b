/*
 * Wraps a metadata classifier and caches its name and value when it is constructed. getValue and
 * ToString read the cache. setValue first passes the new value to the metadata classifier for
 * validation. It turns a rejection into InvalidValueException. Help text is read directly from the
 * metadata classifier on every call.
 */
using java.lang;
using com.selrorex.common.logging;
using com.selrorex.common.metadata;

namespace com.selrorex.automation.asset
{
	public class Classifier
	{
		public static string COPYRIGHT = "Copyright (c) 1999, 2006 SelroRex, Inc. All Rights Reserved.";
		private static string thisClassName = "com.selrorex.automation.asset.Classifier";
		private string iv_name;
		private string iv_value;
		private com.selrorex.common.metadata.asset.Classifier iv_classifier;
		private static Logger logger;

		public Classifier(com.selrorex.common.metadata.asset.Classifier classifier)
		{
			if (logger == null) 
				logger = Logger.getLogger("com.selrorex.automation.asset.Classifier");
			iv_classifier = classifier;
			// The name and value are copied once here, so getName and getValue return these copies
			// rather than reading the metadata classifier again.
			iv_name = classifier.getName();
			iv_value = classifier.getValue();
		}
	
		public virtual string getName()
		{
			return iv_name;
		}

		public virtual string getValue()
		{
			return iv_value;
		}

		public virtual void setValue(string value)
		{
			string methodName = "setValue";
			try 
			{
				// The cache is assigned only after validation succeeds, so a rejected value does
				// not replace iv_value and getValue keeps matching the metadata classifier.
				iv_classifier.setValue(value);
				iv_value = value; 
			}
			catch(MetadataValueNotAllowedException  e)
			{
				// The rejected value and the original exception are carried in
				// InvalidValueException, and the logging below is skipped.
				throw new InvalidValueException(methodName, value, e);
			}	
			if (logger.isLoggable(Level.INFO))
				logger.info(methodName + "(" + value + ")");
		}

		public virtual string getHelpText()
		{
			return iv_classifier.getHelpText();
		}

		public override string ToString()
		{
			// The 64 is only the initial capacity; longer names or values make the buffer grow.
			StringBuffer sb = new StringBuffer(64);
			sb.append("Classifier with name = '").append(iv_name).append("', value = '").append(iv_value).append("'");
			return sb.ToString();
		}
	}
}
