using System;
using com.selrorex.common.metadata;
using java.io;
using java.util;
using com.selrorex.tools.utilities.log;
		
namespace com.selrorex.logidex.plugins.utility
{
	
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// Simple implementation of Item interface to facilitate the use of "constant" valued
	/// classifier Items.
	/// </summary>
	public class TextFileItem:Item
	{
		public static System.String COPYRIGHT = "Copyright (C) 2002, Example Software Corporation, All Rights Reserved\n" + "-------------------------------------\n" + " Permission to use, copy, modify, and distribute this software for any purpose\n" + " using unlimited number of computers is hereby granted, provided that the above\n" + " copyright notice and this paragraph appear in all copies, modifications, and distributions.\n" + "  \n" + " M7, M7 Librarian, Jane Doe, Example Software Corporation, LogiDex, ESC and the ESC logo are \n" + " trademarks or registered trademarks of Example Software Corporation(\u0022ESC\u0022). All other\n" + " brand and product names mentioned herein are trademarks or registered trademarks of their\n" + " respective holders. ESC disclaims any civil damages, including without limitation, direct,\n" + " indirect, special, incidental, exemplary, or consequential damages (including, but not limited\n" + " to, procurement of substitute goods or services, loss of use, data or profits; reasonable \n" + " royalties; or business interruption) however caused and on any theory of liability, whether in\n" + " contract, strict liability, or tort (including negligence or otherwise) arising in any way out\n" + " of the use of ESCs software, even if advised of the possibility of such damage.";

		/// <summary>
		/// Informative status on the validity of the value  </summary>
		private com.selrorex.common.metadata.Status status = com.selrorex.common.metadata.Status.UNSPECIFIED;
		/// <summary>
		/// Maximum length of the value String  </summary>
		private int iv_maxLength = 1023;
		/// <summary>
		/// For initial version </summary>
		private com.selrorex.common.metadata.Element iv_element = null;
		/// <summary>
		/// For initial version </summary>
		private java.io.File iv_file = null;
		/// <summary>
		/// Content for callout for help when rendering this element. </summary>
		private System.String iv_help = null;
		/// <summary>
		/// For initial version </summary>
		private System.String iv_name = null;
		/// <summary>
		/// For initial version </summary>
		private System.String iv_type = null;
		/// <summary>
		/// For initial version </summary>
		private System.String iv_value = null;

		
		public virtual System.String getHelpText()
		{
			return null;
		}
		
		public virtual int getMaxLength()
		{
			return iv_maxLength;
		}
		
		public virtual System.String getName()
		{
			// Always returns "value" whatever name was passed in, so the editor shows the value
			// field.
			return "value"; // forces editor to display value field instead of classifier name
		}
		
		public virtual System.String getSchemaTypeName()
		{
			return null;
		}
		
		public virtual Status getStatus()
		{
			return status;
		}
		
		public virtual System.String getType()
		{
			// A fixed type independent of the stored type, so comparisons before and after an edit
			// see the same type.
			return (System.String) "string"; // this way it is the same every time. Used for equals before the change
		}
		
		public virtual java.util.Vector getValidValues()
		{
			return new java.util.Vector();
		}
		
		public virtual System.String getValue()
		{
			return iv_value;
		}
		
		public virtual com.selrorex.common.metadata.ValueClassifier getValueClassifier()
		{
			return null;
		}
		
		public virtual bool isMultiLine()
		{
			// Values allowed to be longer than 256 characters get a multi-line editor; the default
			// of 1023 does.
			return (iv_maxLength > 256);
		}
		
		public virtual bool isOrdinal()
		{
			// The possible values of this Item are not ordinal.
			return false;
		}
		
		public virtual bool isUnique()
		{
			return false;
		}
		
		public virtual bool isValid()
		{
			// Status starts as UNSPECIFIED and no code here changes it, so this stays false unless
			// a subclass alters it.
			return (status.equals(com.selrorex.common.metadata.Status.VALID));
		}
		
		public virtual bool isValueRequired()
		{
			return true;
		}
		
		public virtual void setValueWithValidation(System.String value)
		{
			try
			{
				// Write the file and update the value in memory
				java.io.FileWriter outFile = new java.io.FileWriter(iv_file);
				// The file is replaced with the new value using the platform default encoding.
				outFile.write(value);
				outFile.close();
				// The value in memory changes only after the write and close succeed, so a failed
				// write leaves the previous value.
				iv_value = value;
			}
			catch (java.io.IOException e)
			{
				// Dianostic type log event. The caller does not depend on this setter to work, has already decided
				// to set the value and will not hear about the problem, log it and let it go...
				LogEvent.raiseLogEvent(10, "Error encountered writing to file: " + iv_file.getAbsolutePath(), value, "The value entered will NOT be saved", e);
			}
		}
		
		/// <summary>
		/// element must be non-null, as its help text is read right away.
		/// </summary>
		public TextFileItem(System.String name, System.String type, java.io.File theFile, int maxLength, com.selrorex.common.metadata.Element element)
		{
			InitBlock();
			iv_name = name;
			iv_type = type;
			iv_maxLength = maxLength;
			iv_element = element;
			iv_help = element.getHelpText();
			
			//  populate the item's value from the file (if the file exists
			try
			{
				iv_file = theFile;
				// If the file does not exist the value stays null until a successful
				// setValueWithValidation writes one.
				if (iv_file.exists())
				{
					// read the data and update the value
					java.io.FileInputStream inFile = new java.io.FileInputStream(iv_file);
					// The length is cast to int, so the whole file is read into memory at once.
					int theCount = (int) iv_file.length();
					int currentCount = 0;
					sbyte[] data = new sbyte[theCount];
					while (currentCount < theCount)
					{
						// read may return fewer bytes than asked for, so the loop continues until
						// the full length is in the buffer.
						currentCount = currentCount + inFile.read(data, currentCount, theCount - currentCount);
					}
					// Decodes with the platform default encoding, the same one FileWriter uses
					// when saving.
					iv_value = System.Text.Encoding.Default.GetString((byte[]) (System.Object) data);
					inFile.close();
				}
			}
			catch (java.io.IOException)
			{
				// A read failure is logged only; the item is still built, with a null value.
				LogEvent.raiseLogEvent(10, "Error encountered attempting to read or create file", theFile.getAbsolutePath(), "The value will not be saved.  Please insure you have write authority to the directory");
			}
		}
		
		
		// constructor that takes a URI as a string
		private TextFileItem(System.String name, System.String type, System.String theURI, int maxLength, com.selrorex.common.metadata.Element element)
		{
			InitBlock();
			iv_name = name;
			iv_type = type;
			iv_maxLength = maxLength;
			iv_element = element;
			iv_help = element.getHelpText();
			
			//  populate the item's value from the file (if the file exists
			try
			{
				// The string is treated as a file path for java.io.File.
				iv_file = new java.io.File(theURI);
				if (iv_file.exists())
				{
					// read the data and update the value
					java.io.FileInputStream inFile = new java.io.FileInputStream(iv_file);
					int theCount = (int) iv_file.length();
					int currentCount = 0;
					sbyte[] data = new sbyte[theCount];
					while (currentCount < theCount)
					{
						currentCount = currentCount + inFile.read(data, currentCount, theCount - currentCount);
					}
					iv_value = System.Text.Encoding.Default.GetString((byte[]) (System.Object) data);
					inFile.close();
				}
			}
			catch (java.io.IOException)
			{
				LogEvent.raiseLogEvent(10, "Error encountered attempting to read or create file", theURI, "The value will not be saved.  Please insure you have write authority to the directory");
			}
		}

		public virtual bool isMandatory()
		{
			// Reads from the element given at construction, which stays non-null after the
			// constructors finish.
			return iv_element.isMandatory();
		}
		
		private void  InitBlock()
		{
			iv_element = null;
			iv_file = null;
			iv_help = null;
			iv_name = null;
			iv_type = null;
			iv_value = null;
		}
	}
}
