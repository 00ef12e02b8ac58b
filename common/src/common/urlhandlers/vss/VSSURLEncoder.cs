namespace com.selrorex.common.urlhandlers.vss
{
	using System;
	
	public class VSSURLEncoder
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		private static System.String thisClassName = "com.selrorex.common.urlhandlers.vss.VSSURLEncoder";
		private static com.selrorex.common.logging.Logger logger;
		
		/// <summary> Protocol for VSS URLs = vss
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String VSS_PROTOCOL = "vss";
		/// <summary> Protocol separator = "://";
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PROTOCOL_SEPARATOR = "://";
		/// <summary> Parameters start = "?";
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETERS_START = "?";
		/// <summary> Pairs separator - multiple parameters separator = "&";
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PAIRS_SEPARATOR = "&";
		/// <summary> Name and value separator = "="
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String NAME_VALUE_SEPARATOR = "=";
		/// <summary> Parameter name for the output path = output.
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETER_OUTPUT = "output";
		/// <summary> Parameter name for the label name = label.
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETER_LABEL = "label";
		/// <summary> Parameter name for the containment. = containment.
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String PARAMETER_CONTAINMENT = "containment";
		
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static com.selrorex.common.CommonUtils utils = com.selrorex.common.CommonUtils.create();

        public VSSURLEncoder()
		{
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
		}
		
		/// <summary> Creates a VSS URL.
		/// vss://vssDatabasePath?output=outputPath&label=labelName&containment=containment
		/// 
		/// </summary>
		/// <param name="URL">VSS URL
		/// </param>
		/// <returns> <code>System.String</code> representing the VSS URL.
		/// 
		/// </returns>
		/// <seealso cref="com.selrorex.common.urlhandlers.vss.IVSSURL">
		/// </seealso>
		public static System.String encodeURL(com.selrorex.common.urlhandlers.vss.IVSSURL URL)
		{
			
			java.lang.StringBuffer sb = new java.lang.StringBuffer(VSS_PROTOCOL);
			// The database path goes in raw, unlike the parameter values. A path containing "?"
			// would split early on decode.
			sb.append(PROTOCOL_SEPARATOR + URL.getVSSDatabsePath() + PARAMETERS_START);
			
			// The target path is not null-checked, unlike the label and containment below.
			sb.append(PARAMETER_OUTPUT).append(NAME_VALUE_SEPARATOR).append(utils.encodeURL(URL.getTargetPath()));
			
			System.String labelName = URL.getLabel();
			// A null label or containment is written as an empty value, so after decoding it comes
			// back as an empty string, not null.
			if (labelName == null)
			{
				labelName = "";
			}
			System.String containment = URL.getContainment();
			if (containment == null)
			{
				containment = "";
			}
			sb.append(PAIRS_SEPARATOR).
				append(PARAMETER_LABEL).append(NAME_VALUE_SEPARATOR).append(utils.encodeURL(labelName));
			sb.append(PAIRS_SEPARATOR).
				append(PARAMETER_CONTAINMENT).append(NAME_VALUE_SEPARATOR).append(utils.encodeURL(containment));
			
			return sb.ToString();
		}
		
		/// <summary> Decodes a VSS URL into its componenet pieces (VSS database path, output path, label name, containment)
		/// 
		/// </summary>
		/// <param name="URL">String contianing the VSS URL.
		/// </param>
		/// <returns> an IVSSURL.
		/// </returns>
		/// <seealso cref="com.selrorex.common.urlhandlers.vss.IVSSURL">
		/// </seealso>
		public static com.selrorex.common.urlhandlers.vss.IVSSURL DecodeURL(System.String URL)
		{
			VSSURL sURL = new VSSURL();
			
			System.String fullPrefix = VSS_PROTOCOL + PROTOCOL_SEPARATOR;
			int index = com.ms.vjsharp.lang.StringImpl.indexOf(URL, fullPrefix);
			if (index != - 1)
			{
				//move the index up so that it points to the vss database path
				index = index + com.ms.vjsharp.lang.StringImpl.length(fullPrefix);
				
				//find the parameters start
				int tmpIndex = com.ms.vjsharp.lang.StringImpl.indexOf(URL, PARAMETERS_START);
				
				if (tmpIndex != - 1)
				{
					//set the VSS database path
					sURL.setVSSDatabsePath(com.ms.vjsharp.lang.StringImpl.substring(URL, index, tmpIndex));
					
					// Unlike the Dimensions decoder, the query is not decoded as a whole; only
					// each value is decoded. This lets an encoded "&" or "=" survive inside a
					// value.
					URL = com.ms.vjsharp.lang.StringImpl.substring(URL, tmpIndex + 1);
					
					System.String nameToken = null;
					System.String valueToken = null;
					java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(URL, PAIRS_SEPARATOR);
					while (tokenizer.hasMoreElements())
					{
						System.String nvPair = (System.String) tokenizer.nextElement();
						int valueIndex = com.ms.vjsharp.lang.StringImpl.indexOf(nvPair, NAME_VALUE_SEPARATOR);
						// Pairs without "=" and unknown names are ignored, and any field that
						// never appears stays null.
						if (valueIndex != - 1)
						{
							nameToken = com.ms.vjsharp.lang.StringImpl.substring(nvPair, 0, valueIndex);
							valueToken = com.ms.vjsharp.lang.StringImpl.substring(nvPair, valueIndex + 1);
							
							if (com.ms.vjsharp.lang.StringImpl.equals(nameToken, PARAMETER_OUTPUT))
							{
								sURL.setTargetPath(utils.decodeURL(valueToken));
							}
							else if (com.ms.vjsharp.lang.StringImpl.equals(nameToken, PARAMETER_LABEL))
							{
								sURL.setLabel(utils.decodeURL(valueToken));
							}
							else if (com.ms.vjsharp.lang.StringImpl.equals(nameToken, PARAMETER_CONTAINMENT))
							{
								sURL.setContainment(utils.decodeURL(valueToken));
							}
						}
					}
				}
				else
				{
					// A URL with no "?" is rejected even when it has a valid prefix.
					throw new java.lang.IllegalArgumentException("URL incorrect. Expected parameters");
				}
			}
			else
			{
				throw new java.lang.IllegalArgumentException("URL incorrect. Expected a VSS URL starting with " + fullPrefix);
			}
			
			return sURL;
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
