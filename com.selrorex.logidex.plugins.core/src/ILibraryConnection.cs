/*
 * Holds the settings and state of one connection to a library server. These cover host, library
 * identifier and project, user credentials with a save-password choice, optional proxy host, port
 * and proxy authentication, and server version numbers. It tracks connected, modified and canceled
 * flags, connects, reconnects and disconnects, and saves or restores itself under a JDOM root
 * element. The role queries report what kind of account the connection uses.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface ILibraryConnection {
		void setLibraryIdentifier(com.selrorex.external.library.LibraryIdentifier libraryIdentifier);
		
		com.selrorex.external.library.LibraryIdentifier getLibraryIdentifier();
		
		void setLibraryProject(com.selrorex.external.library.LibraryProject libraryProject);
		
		com.selrorex.external.library.LibraryProject getLibraryProject();
		
		string getHost();
		
		void setHost(string host);
		
		string getPassword();
		
		void setPassword(string password);
		
		string getUser();
		
		void setUser(string user);
		
		/// <summary>
		/// Compares a candidate host, library, user, password and project name against this
		/// connection in one call.
		/// </summary>
		bool isIdentical(string aHost, string aLibrary, string aUser, string aPassword, string aProjectName);
		
		bool isModified();
		
		void setModified(bool modified);
		
		bool isCanceled();
		
		void setCanceled(bool canceled);
		
		void setSavePassword(bool savePassword);
		
		bool isSavePassword();
		
		string getConnectionID();
		
		string getConnectionName();
		
		void setConnectionName(string connectionName);
		
		bool isConnected();
		
		void setConnected(bool flag);
		
		/// <summary>
		/// Only connect and reconnect declare LibraryException. disconnect declares none, so
		/// callers need no handler for it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void connect();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
		void reconnect();
		
		void disconnect();
		
		org.jdom.Element saveToXML(org.jdom.Element root);
		
		void restoreFromXML(org.jdom.Element root);
		
		string getPredefinedID();
		
		void setPredefinedID(string predefinedID);
		
		string getProxyHost();
		
		void setProxyHost(string host);
		
		/// <summary>
		/// The proxy port is kept as a string, so this interface applies no numeric or range check.
		/// </summary>
		string getProxyPort();
		
		void setProxyPort(string port);
		
		string getProxyUserAccount();
		
		void setProxyUserAccount(string account);
		
		string getProxyUserPassword();
		
		void setProxyUserPassword(string pass);
		
		void setUseProxyAuth(bool useProxyAuth);
		
		bool isUseProxyAuth();
		
		void setUseProxy(bool useProxy);
		
		bool isUseProxy();
		
		int getServerMajorVersion();
		
		int getServerMinorVersion();
		
		void setServerMajorVersion(int version);
		
		void setServerMinorVersion(int version);
		
		bool isAssetCataloger();
		
		bool isAssetUser();
		
		bool isAnonymous();
		
		string getPrimaryUserRole();
		
		com.selrorex.automation.Connection getConnection();
	}
}
