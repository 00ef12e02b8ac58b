/*
 * Contract for the object that collects an asset's capture settings: name, version, description,
 * overview, type, template name, and classifiers as schema and value pairs. It also exposes the
 * captured artifacts and property sets for contributors, artifact controls and the wizard. The
 * setters, the classifier changes and isValid are declared to throw CaptureConfiguratorException.
 */
using java.util;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.extensibility
{
	[JavaInterface]
	public interface ICaptureConfigurator
	{
		bool isRecapture();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		void setAssetName(string name);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		void setAssetVersion(string name);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		void setAssetDescription(string desc);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		void setAssetOverview(string over);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		void setAssetType(string assetType);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		void setAssetTemplateName(string assteType);

		string getAssetName();

		string getAssetVersion();

		string getAssetDescription();

		string getAssetOverview();

		string getAssetType();

		string getAssetTemplateName();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		void addClassifier(string schema, string value);

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		void removeClassifier(string schema, string value);

		Collection getClassifiers();

		Collection getClassifiers(string schema);

		/// <summary>
		/// Looks up a single artifact by its id string; the overloads below return arrays, one
		/// narrowed by category and one with no filter.
		/// </summary>
		IExtensibleArtifact getExtensibleArtifact(string artifactID);

		IExtensibleArtifact[] getExtensibleArtifacts(string category);

		IExtensibleArtifact[] getExtensibleArtifacts();

		[JavaThrownExceptions("1;com/selrorex/logidex/plugins/extensibility/CaptureConfiguratorException;")]
		bool isValid();

		bool isArtifactFromCurrentTemplate(string artCategory);

		bool isClassifierFromCurrentTemplate(string shemaTypeName);

		ICaptureProperties getContributorProperties(string fullyQualifiedContributor);

		/// <summary>
		/// Properties are looked up per contributor, and within a contributor per artifact control
		/// id.
		/// </summary>
		ICaptureProperties getArtifactControlProperties(string fullyQualifiedContributor, string artifactControlID);

		ICaptureProperties getWizardProperties();
	}
}
