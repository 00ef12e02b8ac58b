/*
 * Implements ISession with a Java HashMap, created in the constructor.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterfaces("1;com/selrorex/logidex/plugins/extensibility/ISession;")]
	public class Session : ISession
	{
		[JavaFlags(0)]
		public java.util.HashMap htProperties;

		public Session()
		{
			InitializeFields();
			htProperties = new java.util.HashMap();
		}

		public virtual void setProperty(string key, object val)
		{
			// Removing an existing key before the put ends the same way as a plain put: the newest
			// value replaces the old one, so each key holds one value.
			if (htProperties.containsKey(key))
			{
				htProperties.remove(key);
			}
			htProperties.put(key, val);
		}

		/// <summary>
		/// Returns null both for a missing key and for a key stored with a null value.
		/// </summary>
		public virtual object getProperty(string key)
		{
			return htProperties.get(key);
		}

		[JavaFlags(0x8002)]
		[EditorBrowsable((EditorBrowsableState)1)]
		private void InitializeFields()
		{
			htProperties = null;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x8004)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x8001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
