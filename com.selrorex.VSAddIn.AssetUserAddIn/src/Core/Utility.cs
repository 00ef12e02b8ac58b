using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using Application=System.Windows.Forms.Application;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// This class provides a list of common utilities used (or might
	/// be used) throughout the application.
	/// </summary>
	public class Utility
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		private const string ROOT_URL = "selrorex/";
		private const string JAVA_START_DRM_URL = "selrorex/application/access/launchDRM.jsp?";
		private const string NET_START_DRM_URL = "selrorex/application/access/launchDRM.aspx?";
		private const string FORUM = "selrorex/application/access/launchForum.aspx";
		private static string CLASS_NAME = "Utility";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		private static string ASSET_FORUM_START_HTML_TEMPLATE = "";
		private static string GENERAL_FORUM_START_HTML_TEMPLATE = "";
		private static string ATT_LIBRARYNAME = "libraryName";
		private static string ATT_ACCOUNTNAME = "accountName";
		private static string ATT_ACCOUNTPASSWORD = "accountPassword";
		private static string ATT_PROCESS = "process";
		private static string ATT_ASSET_URN = "assetURN";
		private static string ATT_HTTP = "http://";
		private static string ATT_HTTPS = "https://";
		/// <summary>
		/// The static constructor builds both forum templates once. Placeholders {0}..{5} must stay
		/// in step with the argument arrays passed to String.Format in the launch methods; the
		/// general template has no asset URN field, so its process value sits at {4}.
		/// </summary>
		static Utility()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<html>")
				.Append("<body>")
				.Append("<form action=\"{0}\" method='POST'>")
				.Append("<input type=hidden name='")
				.Append(ATT_LIBRARYNAME)
				.Append("' value=\"{1}\">")
				.Append("<input type=hidden name='")
				.Append(ATT_ACCOUNTNAME)
				.Append("' value=\"{2}\">")
				.Append("<input type=hidden name='")
				.Append(ATT_ACCOUNTPASSWORD)
				.Append("' value=\"{3}\">")
				.Append("<input type=hidden name='")
				.Append(ATT_ASSET_URN)
				.Append("' value=\"{4}\">")
				.Append("<input type=hidden name='")
				.Append(ATT_PROCESS)
				.Append("' value=\"{5}\">")
				.Append("</form>")
				.Append("<script>document.forms[0].submit();</script>")
				.Append("</body>")
				.Append("</html>");
			ASSET_FORUM_START_HTML_TEMPLATE = sb.ToString();

			sb = new StringBuilder();
			sb.Append("<html>")
				.Append("<body>")
				.Append("<form action=\"{0}\" method='POST'>")
				.Append("<input type=hidden name='")
				.Append(ATT_LIBRARYNAME)
				.Append("' value=\"{1}\">")
				.Append("<input type=hidden name='")
				.Append(ATT_ACCOUNTNAME)
				.Append("' value=\"{2}\">")
				.Append("<input type=hidden name='")
				.Append(ATT_ACCOUNTPASSWORD)
				.Append("' value=\"{3}\">")
				.Append("<input type=hidden name='")
				.Append(ATT_PROCESS)
				.Append("' value=\"{4}\">")
				.Append("</form>")
				.Append("<script>document.forms[0].submit();</script>")
				.Append("</body>")
				.Append("</html>");
			GENERAL_FORUM_START_HTML_TEMPLATE = sb.ToString();
		}

		private Utility()
		{		
		}

        /**
         * Add protocol and trailing '/' if they does not exist
         */
        private static string prepareHost(string host)
        {
            if ((host.IndexOf(ATT_HTTP) != 0) && (host.IndexOf(ATT_HTTPS) != 0))
            {
                host = ATT_HTTP + host;
            }
            if (!host.EndsWith("/"))
            {
                host += '/';
            }
            return host;
        }

        /// <summary>
		/// This method displays the forum page based on the given asset urn
		/// in a IE browser.
		/// </summary>
		/// <param name="library"><code>ILibraryDispatcher</code> whose forum to display</param>
		/// <param name="assetURN">asset urn</param>
        public static void launchAssetForum(ILibraryDispatcher library, string assetURN)
        {
			// All four values are dereferenced below with no null check, so a dispatcher that
			// returns null for the host or the library identifier throws before anything is
			// written.
			string host = library.getHost();
			string user = library.getUser();
			string pwd = library.getPassword();
			string libraryName = library.getLibraryIdentifier().getLibraryName();

			// if host does not contains protocol, add "http://"
			if ((host.IndexOf(ATT_HTTP) == -1) && 
				(host.IndexOf(ATT_HTTPS) == -1))
			{
				host = ATT_HTTP + host;
			}
			string forumUrl = host + "/" + FORUM;
			String formHtml = ASSET_FORUM_START_HTML_TEMPLATE;
			// Every user-supplied value is HTML-encoded before it is placed into the attribute
			// values of the form, so quotes or angle brackets cannot break the markup. The literal
			// "login" needs no encoding.
			String htmlToLaunch = String.Format(formHtml,
				new String[]{WebUtility.HtmlEncode(forumUrl), WebUtility.HtmlEncode(libraryName),
					WebUtility.HtmlEncode(user), WebUtility.HtmlEncode(pwd),
					WebUtility.HtmlEncode(assetURN), "login"});

			// write to temp html file
			java.io.File htmlFile = FrameworkObj.getInstance().createTempFile("launchForum.html");
			// The page holds the account password. The browser reads it some time after the
			// launch, so it is deleted when the process ends rather than left behind.
			htmlFile.deleteOnExit();
			java.io.FileWriter fw = null;
			try {
				// Write failures are swallowed, so the browser may still be launched on an empty
				// or partial file.
				fw = new java.io.FileWriter(htmlFile);
				fw.write(htmlToLaunch);
			} catch (Exception) {
			} finally {
				// If the FileWriter constructor threw, fw is still null here; the resulting
				// exception is caught by the inner catch.
				try {
					fw.close();
				} catch (Exception) {
				}
			}

			// launch IE
			try {
				// UseShellExecute opens the .html file with whatever browser is associated with
				// that extension. ErrorDialog lets Windows show its own message if no handler
				// exists, and any remaining exception is only logged.
				ProcessStartInfo psi = new ProcessStartInfo();
				psi.UseShellExecute = true;
				psi.ErrorDialog = true;
				psi.FileName = htmlFile.getAbsolutePath();
				Process.Start(psi);
			} catch (Exception t) {
				logger.severe("launchAssetForum Catch()");
				logger.severe(t.ToString());
			}
        }

		/// <summary>
		/// This method displays the forum page in a IE browser.
		/// </summary>
		/// <param name="library"><code>ILibraryDispatcher</code> whose forum to display</param>
        public static void launchLibraryForum(ILibraryDispatcher library)
        {
			// This mirrors launchAssetForum but uses the general template, which has one fewer
			// placeholder and no asset URN field.
			string host = library.getHost();
			string user = library.getUser();
			string pwd = library.getPassword();
			string libraryName = library.getLibraryIdentifier().getLibraryName();

			// if host does not contains protocol, add "http://"
			if ((host.IndexOf(ATT_HTTP) == -1) && 
				(host.IndexOf(ATT_HTTPS) == -1))
			{
				host = ATT_HTTP + host;
			}
			string forumUrl = host + "/" + FORUM;
			String formHtml = GENERAL_FORUM_START_HTML_TEMPLATE;
			// Five arguments are passed, matching {0}..{4} in GENERAL_FORUM_START_HTML_TEMPLATE.
			// Supplying a sixth would not fail, but dropping one would make String.Format throw.
			String htmlToLaunch = String.Format(formHtml,
				new String[]{WebUtility.HtmlEncode(forumUrl), WebUtility.HtmlEncode(libraryName),
					WebUtility.HtmlEncode(user), WebUtility.HtmlEncode(pwd), "login"});

			// write to temp html file
			java.io.File htmlFile = FrameworkObj.getInstance().createTempFile("launchForum.html");
			// The page holds the account password. The browser reads it some time after the
			// launch, so it is deleted when the process ends rather than left behind.
			htmlFile.deleteOnExit();
			java.io.FileWriter fw = null;
			try {
				fw = new java.io.FileWriter(htmlFile);
				fw.write(htmlToLaunch);
			} catch (Exception) {
			} finally {
				try {
					fw.close();
				} catch (Exception) {
				}
			}

			// launch IE
			try {
				ProcessStartInfo psi = new ProcessStartInfo();
				psi.UseShellExecute = true;
				psi.ErrorDialog = true;
				psi.FileName = htmlFile.getAbsolutePath();
				Process.Start(psi);
			} catch (Exception t) {
				logger.severe("launchLibraryForum Catch()");
				logger.severe(t.ToString());
			}
		}

		/// <summary>
		/// This always returns the .aspx variant and never the .jsp one. It is a relative path
		/// without host or leading slash.
		/// </summary>
		public static string getDRMUrl()
		{
			return NET_START_DRM_URL;
		}

		/// <summary>
		/// Returns the forum URL
		/// </summary>
		/// <param name="host">ip address, host or node uri</param>
		/// <returns>URL of the forum</returns>
		public static string getForumUrl(string host)
		{
			string forumUrl = "";
			forumUrl = prepareHost(host);
			forumUrl += FORUM;
			return forumUrl;
		}

		/// <summary>
		/// Returns the library URL. If the host is not valid URI, a
		/// wrong URL is returned
		/// </summary>
		/// <param name="host">ip address, host or node uri</param>
		/// <returns>URL of the library</returns>
		public static string getLibraryUrl(string host)
		{
			string url = host;
			url = prepareHost(url);
			url += ROOT_URL;
			return url;
		}

		/// <summary>
		/// Checks to see if download is allowed on a particular artifact. Since BY_REFERENCE is also
		/// containment type associated with File, Web Page etc., download i.e. Save To... has to be 
		/// enabled on them. BY_VALUE assets will store reference to a byte array unique with the signature
		/// [account name]_[library name]_[URN]. And hence it should be disabled. If the artifact is by
		/// reference it must be checked for the protocol as for some protocols (C:\\, Folders etc.) the 
		/// reference is the content and for some others (HTTP, Web Pages), the reference is pointing to 
		/// Web Site.
		/// </summary>
		/// <param name="artifact">selected artifact</param>
		/// <returns>true if the artifact supports file system operations like save to else false</returns>
		public static bool IsDownloadEnabled(Artifact artifact)
		{
			// Any containment other than BY_VALUE or BY_REFERENCE leaves download disabled, and a
			// null artifact only logs and returns false.
			bool bEnabled = false;
			if (artifact != null)
			{
				Containment containment = artifact.getContainment();
				// Only in case of BY_VALUE, Save To... functionality is disabled by default
				if (containment.Equals(Containment.BY_VALUE))
				{
					// BY_VALUE is enabled only when a non-empty reference is present.
					bEnabled = artifact.getReference() != null && artifact.getReference().Length > 0;
				}
				// If this functionality IS NOT enabled by default for BY_REFERENCE assets...
				else if ((containment.Equals(Containment.BY_REFERENCE)))
				{
					// ...check for the protocol of the reference.
					String protocol = ProtocolRecognizer.GetProtocolName(artifact.getReference());
					// There must be a exact protocol handler corresponding to the protocol name and if 
					ProtocolHandlerRegistry ProtocolRegistry = FrameworkObj.getInstance().
						ExtensionsRegistry.GetProtocolHandlerRegistry();
					IProtocolHandler ProtocolHandler = ProtocolRegistry.GetProtocolHandler(protocol);
					// some of categories are of type Download
					if (ProtocolHandler != null)
					{
						ArtifactCategoryRegistry ArtifactCategoryRegistry = FrameworkObj.getInstance().
							ExtensionsRegistry.GetArtifactCategoryRegistry();
						java.util.Collection ArtifactCategoryCollection = ArtifactCategoryRegistry.GetCategories(2);
						if (ArtifactCategoryCollection.size() > 0)
						{
							bEnabled = true;
						}
					}
				}
			}
			else
			{
				logger.severe(CLASS_NAME, "IsDownloadEnabled", "artifact==null");
			}
			return bEnabled;
		}

		/// <summary>
		/// Checks to see if download is allowed on a particular artifact.Since BY_REFERENCE is also
		/// containment type associated with File, Web Page etc., download i.e. Save To... has to be 
		/// enabled on them. BY_VALUE assets will store reference to a byte array unique with the signature
		/// [account name]_[library name]_[URN]. And hence it should be disabled. If the artifact is by
		/// reference it must be checked for the protocol as for some protocols (C:\\, Folders etc.) the 
		/// reference is the content and for some others (HTTP, Web Pages), the reference is pointing to 
		/// Web Site.
		/// </summary>
		/// <param name="artifact">selected artifact</param>
		/// <returns>true if the artifact supports file system operations like save to else false</returns>
		public static bool IsDownloadEnabled(AssetArtifact artifact)
		{
			bool bEnabled = false;
			if (artifact != null)
			{
				// The integer artifact type stands in for containment here: 1 is treated like
				// BY_VALUE and 3 like BY_REFERENCE, matching the Artifact overload above. Keep the
				// two overloads in sync.
				int containment = artifact.getArtifactType();
				// Only in case of BY_VALUE, Save To... functionality is disabled by default
				if (containment == 1)
				{
					bEnabled = artifact.getReference() != null && artifact.getReference().Length > 0;
				}
				// If this functionality IS NOT enabled by default for BY_REFERENCE assets...
				else if ((containment == 3))
				{
					// ...check for the protocol of the reference.
					String protocol = ProtocolRecognizer.GetProtocolName(artifact.getReference());
					// There must be a exact protocol handler corresponding to the protocol name and if 
					ProtocolHandlerRegistry ProtocolRegistry = FrameworkObj.getInstance().
						ExtensionsRegistry.GetProtocolHandlerRegistry();
					IProtocolHandler ProtocolHandler = ProtocolRegistry.GetProtocolHandler(protocol);
					// some of categories are of type Download
					if (ProtocolHandler != null)
					{
						ArtifactCategoryRegistry ArtifactCategoryRegistry = FrameworkObj.getInstance().
							ExtensionsRegistry.GetArtifactCategoryRegistry();
						java.util.Collection ArtifactCategoryCollection = ArtifactCategoryRegistry.GetCategories(2);
						if (ArtifactCategoryCollection.size() > 0)
						{
							bEnabled = true;
						}
					}
				} // protocol
			} // artifact != null check
			else
			{
				logger.severe(CLASS_NAME, "IsDownloadEnabled", "artifact==null");
			}
			return bEnabled;
		}

		/// <summary>
		/// Checks to see if view is allowed on a particular artifact.
		/// </summary>
		/// <param name="artifact">selected artifact</param>
		/// <returns>true if all checks are passed else false</returns>
		public static bool IsViewEnabled(AssetArtifact artifact)
		{
			bool bEnabled = false;
			if (artifact != null)
			{
				int containment = artifact.getArtifactType();
				// Type 3 (by reference) is never viewable here. By-value references need a file
				// extension, and every other type needs only a non-empty reference.
				if (!containment.Equals(3))
				{
					String Reference = artifact.getReference();
					if ((Reference != null) && (Reference.Length > 0))
					{
						if (containment.Equals(1))
						{
							// For example, "doc.txt" passes, but "README" has an empty extension
							// and is rejected.
							if (Path.GetExtension(Reference) != "")
							{
								bEnabled = true;
							}
						}
						else
						{
							bEnabled = true;
						}
					}
				}
			}
			else
			{
				logger.severe(CLASS_NAME, "isViewEnabled", "artifact==null");
			}
			return bEnabled;
		}

		/// <summary>
		/// Checks to see if view is allowed on a particular artifact.
		/// </summary>
		/// <param name="artifact">selected artifact</param>
		/// <returns>true if all checks are passed else false</returns>
		public static bool IsViewEnabled(Artifact artifact)
		{
			bool bEnabled = false;
			if (artifact != null)
			{
				Containment containment = artifact.getContainment();
				// This is the same rule as the AssetArtifact overload, expressed with the
				// Containment enum.
				if (!containment.Equals(Containment.BY_REFERENCE))
				{
					String Reference = artifact.getReference();
					if ((Reference != null) && (Reference.Length > 0))
					{
						if (containment.Equals(Containment.BY_VALUE))
						{
							if (Path.GetExtension(Reference) != "")
							{
								bEnabled = true;
							}
						}
						else
						{
							bEnabled = true;
						}
					}
				}
			}
			else
			{
				logger.severe(CLASS_NAME, "isViewEnabled", "artifact==null");
			}
			return bEnabled;
		}

		/// <summary>
		/// Checks to see if the artifact is i-explorer compatible. This is an extra check generally 
		/// required by controllers working on the artifact to allow i-explorer to be started on the 
		/// artifact. If there is no other check, unwanted protocols like telnet or ftp are passed.
		/// </summary>
		/// <param name="artifact">selected artifact</param>
		/// <returns>true if all the necessary checks are passed else false</returns>
		public static bool IsOpenInIEEnabled(AssetArtifact artifact)
		{
			bool bEnabled = false;
			if (artifact != null)
			{
				int containment = artifact.getArtifactType();
				// Only by-reference (type 3) artifacts with a non-empty reference whose protocol
				// ProtocolRecognizer accepts for the browser can be opened.
				if ((containment.Equals(3))
					&& (artifact.getReference() != null) && (artifact.getReference().Length > 0)
					&& (ProtocolRecognizer.IsIExplorerProtocol(artifact.getReference())))
				{
					bEnabled = true;
				}
			}
			else
			{
				logger.severe(CLASS_NAME, "IsOpenInIEEnabled", "artifact==null");
			}
			return bEnabled;
		}

		/// <summary>
		/// Checks to see if the artifact is i-explorer compatible. This is an extra check generally 
		/// required by controllers working on the artifact to allow i-explorer to be started on the 
		/// artifact. If there is no other check, unwanted protocols like telnet or ftp are passed.
		/// </summary>
		/// <param name="artifact">selected artifact</param>
		/// <returns>true if all the necessary checks are passed else false</returns>
		public static bool IsOpenInIEEnabled(Artifact artifact)
		{
			bool bEnabled = false;
			if (artifact != null)
			{
				Containment containment = artifact.getContainment();
				// This is the same rule as the AssetArtifact overload, expressed with the
				// Containment enum.
				if ((containment.Equals(Containment.BY_REFERENCE))
					&& (artifact.getReference() != null) && (artifact.getReference().Length > 0)
					&& (ProtocolRecognizer.IsIExplorerProtocol(artifact.getReference())))
				{
					bEnabled = true;
				}
			}
			else
			{
				logger.severe(CLASS_NAME, "IsOpenInIEEnabled", "artifact==null");
			}
			return bEnabled;
		}

	} // class Utility
} // namespace
