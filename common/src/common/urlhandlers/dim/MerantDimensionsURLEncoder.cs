namespace com.selrorex.common.urlhandlers.dim
{
	using System;
	
	public class MerantDimensionsURLEncoder
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		private static System.String thisClassName = "com.selrorex.common.urlhandlers.dim.MerantDimensionsURLEncoder";
		private static com.selrorex.common.logging.Logger logger;
		
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String DIMENSIONS_PROTOCOL = "dim";
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PROTOCOL_SEPARATOR = "://";
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETERS_START = "?";
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PAIRS_SEPARATOR = "&";
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String NAME_VALUE_SEPARATOR = "=";
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETER_DATABASE_NAME = "db_name";
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETER_CONNECTION_SPECIFIER = "connection_specifier";
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETER_WORKSET_ID = "workset_id";
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETER_ITEM_ID = "item_id";
		
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static com.selrorex.common.CommonUtils utils = com.selrorex.common.CommonUtils.create();

        public MerantDimensionsURLEncoder()
		{
			if (logger == null)
			{
				com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
		}
		
		public static System.String encodeURL(com.selrorex.common.urlhandlers.dim.IMerantDimensionsURL URL)
		{
			//create the url string
			java.lang.StringBuffer sb = new java.lang.StringBuffer(DIMENSIONS_PROTOCOL);
			sb.append(PROTOCOL_SEPARATOR + utils.encodeURL(URL.getServer()) + PARAMETERS_START);
			
			sb.append(PARAMETER_DATABASE_NAME).append(NAME_VALUE_SEPARATOR).append(utils.encodeURL(URL.getDBName()));
			sb.append(PAIRS_SEPARATOR).
				append(PARAMETER_CONNECTION_SPECIFIER).append(NAME_VALUE_SEPARATOR).append(utils.encodeURL(URL.getConnectionSpecifier()));
			sb.append(PAIRS_SEPARATOR).
				append(PARAMETER_WORKSET_ID).append(NAME_VALUE_SEPARATOR).append(utils.encodeURL(URL.getWorkSetID()));
			sb.append(PAIRS_SEPARATOR).
				append(PARAMETER_ITEM_ID).append(NAME_VALUE_SEPARATOR).append(utils.encodeURL(URL.getItemID()));
			
			return sb.ToString();
		}
		
		public static com.selrorex.common.urlhandlers.dim.IMerantDimensionsURL DecodeURL(System.String URL)
		{
			MerantDimensionsURL dURL = new MerantDimensionsURL();
			
			System.String fullPrefix = DIMENSIONS_PROTOCOL + PROTOCOL_SEPARATOR;
			// The prefix may appear anywhere in the text; the server is read from just after it,
			// and any text before the prefix is ignored.
			int index = com.ms.vjsharp.lang.StringImpl.indexOf(URL, fullPrefix);
			if (index != - 1)
			{
				//first get the host name
				index = index + com.ms.vjsharp.lang.StringImpl.length(fullPrefix);
				// The first ? in the whole string ends the server part, and everything after it is
				// treated as the parameter list.
				int tmpIndex = com.ms.vjsharp.lang.StringImpl.indexOf(URL, PARAMETERS_START);
				if (tmpIndex != - 1)
				{
					dURL.setServer(com.ms.vjsharp.lang.StringImpl.substring(URL, index, tmpIndex));
					
					//start processing the parameters
					URL = com.ms.vjsharp.lang.StringImpl.substring(URL, tmpIndex + 1);
					System.String nameToken = null;
					System.String valueToken = null;
					// Pairs are split on & and each pair on its first =, so "item_id=a=b" yields
					// the value a=b. Pairs without = and unknown names are skipped, and a repeated
					// name keeps its last value.
					java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(URL, PAIRS_SEPARATOR);
					while (tokenizer.hasMoreElements())
					{
						System.String nvPair = (System.String) tokenizer.nextElement();
						int valueIndex = com.ms.vjsharp.lang.StringImpl.indexOf(nvPair, NAME_VALUE_SEPARATOR);
						if (valueIndex != - 1)
						{
							nameToken = com.ms.vjsharp.lang.StringImpl.substring(nvPair, 0, valueIndex);
							valueToken = com.ms.vjsharp.lang.StringImpl.substring(nvPair, valueIndex + 1);
							
							if (com.ms.vjsharp.lang.StringImpl.equals(nameToken, PARAMETER_DATABASE_NAME))
							{
								// Each value is decoded once, after the pairs have been split.
								dURL.setDBName(utils.decodeURL(valueToken));
							}
							else if (com.ms.vjsharp.lang.StringImpl.equals(nameToken, PARAMETER_CONNECTION_SPECIFIER))
							{
								dURL.setConnectionSpecifier(utils.decodeURL(valueToken));
							}
							else if (com.ms.vjsharp.lang.StringImpl.equals(nameToken, PARAMETER_WORKSET_ID))
							{
								dURL.setWorkSetID(utils.decodeURL(valueToken));
							}
							else if (com.ms.vjsharp.lang.StringImpl.equals(nameToken, PARAMETER_ITEM_ID))
							{
								dURL.setItemID(utils.decodeURL(valueToken));
							}
						}
					}
				}
				else
				{
					throw new java.lang.IllegalArgumentException("URL incorrect. Expected parameters");
				}
			}
			else
			{
				throw new java.lang.IllegalArgumentException("URL incorrect. Expected a MerantDimensions URL starting with " + fullPrefix);
			}
			return dURL;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
