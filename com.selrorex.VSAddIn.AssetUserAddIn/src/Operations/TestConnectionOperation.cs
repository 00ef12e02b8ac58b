/*
 * Checks that a set of connection settings works: it logs in, looks up the library by name, reads
 * the user's projects, then logs out again. Run holds the whole sequence. It sets up an optional
 * proxy, registers a temporary connection under a fixed ID, makes the library calls, and ends with
 * a finally block that logs out and removes that connection whatever happened. Results are read
 * afterwards through getProjects, getLibraryIdentifier and getError. Errors are not thrown; they
 * become a message in m_conError, which stays empty on success.
 */
using System;
using java.util;

using com.selrorex.@internal.automation;

using auto = com.selrorex.automation;

using System.Xml.Schema;


using Microsoft.Win32;

using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

using com.selrorex.common.logging;

using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.external.library;

using System.Net;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations {
	/// <summary>Test connection Opertion contains invokation of Run method only. It 
	/// retrieves projects from the current connection and logs off.</summary>
  public class TestConnectionOperation
  {
    private static string CLASS_NAME = "TestConnectionOperation";
    private static Logger logger = Logger.getLogger(CLASS_NAME);
    public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

    /// <summary>
    /// Fixed ID under which Run adds the temporary connection and later deletes it.
    /// </summary>
    public const string TEST_CONNECTION_ID = "test_connection_id";

    private auto.Connection m_con = null;

    private ILibraryAPI m_objLibAPI;
    private LibraryIdentifier m_libraryIdentifier = null;

    /// <summary>
    /// Null until Run gets as far as reading projects, and still null after an earlier failure.
    /// </summary>
    private ArrayList m_arrProjects;
    /// <summary>
    /// An empty string means no error; only the catch blocks in Run overwrite it.
    /// </summary>
    private string m_conError = "";
    private string m_connectionName = null;
    private string m_host = null;
    private string m_libraryName = null;
    private string m_userName = null;
    private string m_pass = null;
    private bool m_isSavePass;
    /// <summary>
    /// Used only to decide whether extra text is appended to the generic error message.
    /// </summary>
    private string m_predefinedId = null;
    private bool m_isUseProxy;
    private string m_proxyHost = null;
    private string m_proxyPort = null;
    private bool m_isUseProxyAuth;
    private string m_proxyUserAccount = null;
    private string m_proxyUserPassword = null;

    /// <summary>Constructor</summary>
    public TestConnectionOperation(string connectionName, string host, string libraryName, string userName, string pass, bool isSavePass, string predefinedId, bool isUseProxy, string proxyHost, string proxyPort, bool isUseProxyAuth, string proxyUserAccount, string proxyUserPassword)
		{
			m_connectionName = connectionName;
      m_host = host;
      m_libraryName = libraryName;
      m_userName = userName;
      m_pass = pass;
      m_isSavePass = isSavePass;
      m_predefinedId = predefinedId;
      m_isUseProxy = isUseProxy;
      m_proxyHost = proxyHost;
      m_proxyPort = proxyPort;
      m_isUseProxyAuth = isUseProxyAuth;
      m_proxyUserAccount = proxyUserAccount;
      m_proxyUserPassword = proxyUserPassword;
    }

    /// <summary>Returns the projests for the current connection.</summary>
    public ArrayList getProjects()
    {
      return m_arrProjects;
    }

    public LibraryIdentifier getLibraryIdentifier()
    {
      return m_libraryIdentifier;
    }

    /// <summary>Returns the error, if any</summary>
    public string getError()
    {
      return m_conError;
    }

    /// <summary>Executes the receiving of projests and consequent log out.</summary>
    /// In try-catch-finally clauses :
    /// 1) connects with the given parameters for connections
    /// 2) retrieves the projects
    /// 3) logs out
    public void Run()
		{

      if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
      {
        logger.entering(CLASS_NAME, "Run");
      }
      

      StatusEvent oStat = new StatusEvent();

      oStat.setTaskName("Test connection");

      try
      {
        oStat.setSubTaskName("Trying to login...");

        // Proxy setup runs only when enabled; the port string goes through Convert.ToInt32, so
        // non-numeric text throws FormatException and ends in the generic error message.
        if (m_isUseProxy)
        {
          // define the info for proxy
          WebProxy objWProxy = new WebProxy(m_proxyHost, Convert.ToInt32(m_proxyPort));
          // Local addresses are reached directly, not through the proxy.
          objWProxy.BypassProxyOnLocal = true;

          //if the option "Use Proxy Authentication" is selected create NetworkCredential object and assign it to WebProxy.Credential Property
          if (m_isUseProxyAuth)
          {
            //create the new Network Credential object
            NetworkCredential objCred = new NetworkCredential(m_proxyUserAccount, m_proxyUserPassword);
            objWProxy.Credentials = objCred;
          }
          else
          {
            //if the option isn't selected, then use the default credentials
            objWProxy.Credentials = CredentialCache.DefaultCredentials;
          }

          //assign the WebProxy parameters to the default Proxy
          GlobalProxySelection.Select = objWProxy;
        }

        // The proxy selected above is the process-wide default and this method does not reset it,
        // so it stays in effect after Run.
        FrameworkObj framework = FrameworkObj.getInstance();
        auto.ConnectionManager manager = framework.getConnectionManager();
        // A non-null m_con is what lets the finally block log out and delete this connection.
        m_con = manager.addConnection(TEST_CONNECTION_ID, m_host, m_libraryName, m_userName, "ACTIVEDIRECTORY_AUTHENTICATOR");

        // Logs in only if the connection is not already logged in, using the password and save
        // flag from the constructor.
        if (!m_con.isLoggedIn())
        {
         m_con.login(m_pass, m_isSavePass);
        }
 
        // Progress steps 50, 60 and 70 follow the login, the API creation and the library lookup.
        oStat.setProgress(50);

        // The library API client is built from the connection's properties after login.
        m_objLibAPI = LibraryAPIClientAccess.getLibraryAPI(m_con.getAsProperties());
       
        oStat.setProgress(60);

        m_libraryIdentifier = m_objLibAPI.getLibraryByName(m_libraryName);

        oStat.setProgress(70);

        oStat.setSubTaskName("Receiving projects list...");

        // Projects are requested for the library's ID and the user name given to the constructor.
        m_arrProjects = (ArrayList)(m_objLibAPI.getProjects(m_libraryIdentifier.getLibraryId(), m_userName));
      }
      catch (auto.ConnectionException ce)
      {
        logger.severe(CLASS_NAME, "Run", "connect Catch :" + ce.ToString());
        logger.severe(ce.StackTrace);

        // Connection errors keep the exception's own message.
        m_conError = ce.getMessage();
      }
      catch (Exception e)
      {
        logger.severe(CLASS_NAME, "Run", "connect Catch :" + e.ToString());
        logger.severe(e.StackTrace);

        // Any other error gets a generic message naming the connection; an extra sentence is added
        // when there is no predefined ID (null or empty).
        m_conError = String.Format(LibraryMessages.GetString("UNSPECIFIED_CONNECTION_ERROR"), m_connectionName);
        if (m_predefinedId == null || m_predefinedId.Length == 0)
        {
          m_conError += LibraryMessages.GetString("UNSPECIFIED_CON_ERROR_NOT_PREDEFINED");
        }        
      }
      finally
      {
        // Cleanup has its own try, so a failing logout or delete is only logged and neither
        // replaces m_conError nor skips finished().
        try
        {
          oStat.setSubTaskName("Logging off...");

          FrameworkObj framework = FrameworkObj.getInstance();
          auto.ConnectionManager manager = framework.getConnectionManager();
          
          if (m_con != null)
          {
            if (m_con.isLoggedIn())
            {
              m_con.logout();
            }
            // The connection entry is deleted even when it never logged in.
            manager.deleteConnection(TEST_CONNECTION_ID);
          }
          // Cleared so that the object holds no connection after Run.
          m_con = null;
        }
        catch (Exception e)
        {
          logger.severe(CLASS_NAME, "Run", "disconnect Catch :" + e.ToString());
        }

        oStat.finished();
        oStat = null;
      }

      if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
      {
        logger.exiting(CLASS_NAME, "Run");
      }
      
    }
  }
}
