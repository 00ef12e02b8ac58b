// Stands in for the Tools/Options pages' COM library (LOGIDEXOPTIONPAGELib): plain classes keeping each option under HKLM\SOFTWARE\SelroRex\Logidex\Options (RegistryConstants.LogidexOptionsRegKey).
using System;
using Microsoft.Win32;

namespace LOGIDEXOPTIONPAGELib
{
	// Every read and write goes to the registry, so a value set by one instance is read by the next.
	public abstract class OptionPageStore
	{
		private const string KeyPath = @"SOFTWARE\SelroRex\Logidex\Options";

		protected static string GetString(string name, string defaultValue)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyPath))
			{
				object v = key == null ? null : key.GetValue(name);
				return v == null ? defaultValue : v.ToString();
			}
		}

		protected static bool GetBool(string name, bool defaultValue)
		{
			string v = GetString(name, null);
			return v == null ? defaultValue : v == "1" || string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
		}

		protected static void Set(string name, object value)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyPath))
				key.SetValue(name, value is bool ? ((bool)value ? 1 : 0) : value ?? "");
		}
	}

	public interface OptionPageProperties
	{
		bool AutoConnect { get; set; }
		bool ShowWarningBaloon { get; set; }
		bool AutoSubscribe { get; set; }
		bool NoSubscribeDialog { get; set; }
	}

	public class OptionPagePropertiesClass : OptionPageStore, OptionPageProperties
	{
		public bool AutoConnect { get { return GetBool("AutoConnect", false); } set { Set("AutoConnect", value); } }
		public bool ShowWarningBaloon { get { return GetBool("ShowWarningBaloon", true); } set { Set("ShowWarningBaloon", value); } }
		public bool AutoSubscribe { get { return GetBool("AutoSubscribe", false); } set { Set("AutoSubscribe", value); } }
		public bool NoSubscribeDialog { get { return GetBool("NoSubscribeDialog", false); } set { Set("NoSubscribeDialog", value); } }
	}

	public interface ICaptureOptionPageProperties
	{
		bool AutoSubmit { get; set; }
		bool SkipWelcome { get; set; }
		string DefaultSubmissionNote { get; set; }
	}

	public interface CaptureOptionPageProperties : ICaptureOptionPageProperties { }

	public class CaptureOptionPagePropertiesClass : OptionPageStore, CaptureOptionPageProperties
	{
		public bool AutoSubmit { get { return GetBool("AutoSubmit", false); } set { Set("AutoSubmit", value); } }
		public bool SkipWelcome { get { return GetBool("SkipWelcome", false); } set { Set("SkipWelcome", value); } }
		public string DefaultSubmissionNote { get { return GetString("DefaultSubmissionNote", ""); } set { Set("DefaultSubmissionNote", value); } }
	}

	public class WizardOptionPagePropertiesClass : OptionPageStore
	{
		public string AuthorClassifier { get { return GetString("AuthorClassifier", ""); } set { Set("AuthorClassifier", value); } }
		public string VendorClassifier { get { return GetString("VendorClassifier", ""); } set { Set("VendorClassifier", value); } }
	}

	public class MappingOptionPagePropertiesClass : OptionPageStore
	{
		public string Affinity { get { return GetString("Affinity", ""); } set { Set("Affinity", value); } }
		public string Notes { get { return GetString("Notes", ""); } set { Set("Notes", value); } }
		public bool AdditionalFunction { get { return GetBool("AdditionalFunction", false); } set { Set("AdditionalFunction", value); } }
		public bool PartialFunction { get { return GetBool("PartialFunction", false); } set { Set("PartialFunction", value); } }
	}
}
