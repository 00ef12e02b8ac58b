/*
 * Logs a user into a library's web login page and keeps the session cookie it returns.
 * initAttributes reads the server URL and credentials, asks the server which traffic uses SSL,
 * then logs in through getCookie. getCookie posts the login form and caches the Set-Cookie header.
 * Later calls return that cached cookie until a forced refresh. uninitialize posts a
 * session-delete request carrying the cookie and then clears it, while getKey and getAttributes
 * expose the settings so Authenticator can file the instance under a key.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Runtime.CompilerServices;
using com.selrorex.common;

namespace com.selrorex.authentication
{
	public class ActiveDirectoryAuthenticator : Authenticator
	{
		/// <summary>
		/// Hides the base class's static field of the same name.
		/// </summary>
		public static new System.String COPYRIGHT;
		public System.Uri uri;
		public System.String userid;
		public System.String password;
		public System.String urlpattern;
		/// <summary>
		/// Null means no live session; getCookie logs in again whenever it finds this null.
		/// </summary>
		public System.String cachedCookie;
		public System.String libraryName;
		/// <summary>
		/// Set only in initAttributes, from the server's SSL type reply; when true, the login URL
		/// is moved to https before posting.
		/// </summary>
		private bool useSSLForLogin;

		public ActiveDirectoryAuthenticator()
		{
			userid = null;
			password = null;
			urlpattern = null;
			cachedCookie = null;
			libraryName = null;
			useSSLForLogin = false;
			return;
		}
//----------------------------------------------------------------------

		public static System.String getAuthURL(System.String hostURL)
		{
			// hostURL is the authurl value; the login page path is appended to it with no
			// separator check.
			return hostURL + "/selrorex/application/access/LoginServlet.aspx";
		}
//----------------------------------------------------------------------

		public virtual System.Uri getUri()
		{
			return uri;
		}
//----------------------------------------------------------------------

		public override void  initAttributes(java.util.Properties initProps)
		{
			// authurl is the only property checked here; missing credentials are rejected later,
			// when getCookie needs them.
			urlpattern = (System.String)initProps.get("authurl");
			if (urlpattern == null)
			{
				throw new java.lang.Exception("\"authurl\" property required to instanciate com.selrorex.authentication.ErightsAuthenticator");
			}
			userid = (System.String)initProps.get("userid");
			password = (System.String)initProps.get("password");
			libraryName = (System.String)initProps.get("libraryname");

			// A static Java setting, so it changes redirect handling for every HttpURLConnection
			// in the process, not just for this instance.
			java.net.HttpURLConnection.setFollowRedirects(false);
			System.Net.WebResponse httpResponse = null;
			WebRequest httpConnection = System.Net.WebRequest.Create(urlpattern + "/selrorex/application/access/RetrieveSSLType.aspx");
			httpConnection.Method = "GET";
			httpResponse = httpConnection.GetResponse();

			StreamReader siteReader = new StreamReader(httpResponse.GetResponseStream(), System.Text.Encoding.GetEncoding("utf-8"));
			System.String sslType = siteReader.ReadToEnd();
			siteReader.Close();
			httpResponse.Close();

			if (sslType != null)
			{
				// A plain substring test: a reply containing login or all anywhere, in lower case,
				// turns on SSL for the login post.
				if (sslType.IndexOf("login") >= 0 || sslType.IndexOf("all") >= 0)
				{
					useSSLForLogin = true;
				}
			}
			try
			{
				// A login that yields no cookie, or the text null, is retried once before the
				// credentials are rejected. A Login Failed reply throws from getCookie at once,
				// with no retry.
				System.String cookie = getCookie(true);
				if ((cookie == null) || (cookie.Equals("null", System.StringComparison.OrdinalIgnoreCase)))
				{
					// try again
					cookie = getCookie(true);
					if ((cookie == null) || (cookie.Equals("null", System.StringComparison.OrdinalIgnoreCase)))
					{
						throw new InvalidCredentialsException("Invalid credentials");
					}
				}
			}
			catch (InvalidCredentialsException ice)
			{
				throw ice;
			}
		}
//----------------------------------------------------------------------

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override System.String getCookie(bool forceRefresh, java.util.Properties authProps)
		{
			// The method is synchronized on the instance, so concurrent callers share one login:
			// the first fills cachedCookie and the others return it.
			if (forceRefresh)
			{
				cachedCookie = null;
			}
			if (cachedCookie == null)
			{
				// Properties passed here replace the stored credentials in the fields, so later
				// calls without authProps reuse them.
				if (authProps != null)
				{
					userid = (System.String)authProps.get("userid");
					password = (System.String)authProps.get("password");
					libraryName = (System.String)authProps.get("libraryname");
				}
				if ((userid == null) || (password == null) || (libraryName == null))
				{
					throw new java.lang.Exception("Userid, password and library name are required to get a cookie");
				}
				System.String urlstring = getAuthURL(urlpattern);
				if (useSSLForLogin && ! urlstring.StartsWith("https"))
				{
					urlstring = Helper.replace(urlstring.ToString(), "http", "https");
				}
				System.Net.WebResponse urlResponse = null;
				System.Net.WebRequest urlConnection = System.Net.WebRequest.Create(urlstring);
				urlConnection.Method = "POST";
				urlConnection.ContentType = "application/x-www-form-urlencoded";

				byte[] outDataArr = null;
				// Each value is URL-encoded, so an & or = inside a password cannot split the form
				// fields.
				System.String outData = "accountName=" + System.Web.HttpUtility.UrlEncode(userid) + "&accountPassword=" + System.Web.HttpUtility.UrlEncode(password) + "&libraryName=" + System.Web.HttpUtility.UrlEncode(libraryName);
				outDataArr = System.Text.UTF8Encoding.UTF8.GetBytes(outData);
				urlConnection.ContentLength = outDataArr.Length;

				Stream requestStream = urlConnection.GetRequestStream();
				requestStream.Write(outDataArr,0,outDataArr.Length);
				requestStream.Close();
				urlResponse = urlConnection.GetResponse();

				StreamReader responseReader = new StreamReader(urlResponse.GetResponseStream(), System.Text.Encoding.GetEncoding("utf-8"));
				System.String responseString = responseReader.ReadToEnd();
				// The cookie and the final URI are read before the streams close. The cookie is
				// kept only if the body reports success.
				System.String cookie = urlResponse.Headers["Set-Cookie"];
				uri = (System.Uri)(urlResponse.ResponseUri);
				responseReader.Close();
				urlResponse.Close();
				if (responseString.IndexOf("Login Succeeded") >= 0)
				{
					cachedCookie = cookie;
				}
				else
				{
					cachedCookie = null;
					int errCode;
					// If the body has neither marker, no exception is thrown and null is returned.
					errCode = responseString.IndexOf("Login Failed:");
					if (errCode >= 0)
					{
						// Skips the 13-character marker plus one more character; for a body "Login
						// Failed: Bad password\r\n..." the message becomes "Bad password".
						responseString = responseString.Substring(errCode + 14);
						errCode = responseString.IndexOf("\r\n");
						if (errCode >= 0)
						{
							responseString = responseString.Substring(0, (errCode) - (0));
						}
						throw new com.selrorex.authentication.InvalidCredentialsException(responseString);
					}
                }
			}
			return cachedCookie;
        }
        //----------------------------------------------------------------------

        public virtual void dumpContents(java.net.URLConnection urlConnection, java.io.PrintStream @out)
		{
			System.Int32 ch;
            java.io.Reader @in = new java.io.InputStreamReader(new java.io.BufferedInputStream(urlConnection.getInputStream()));
            // Copies the stream one character at a time until read returns -1 at end of stream.
            while ((ch = @in.read()) != (- 1))
			{
				@out.print((char) ch);
			}
		}
//----------------------------------------------------------------------

		public override void  uninitialize()
		{
			// Nothing is sent when no session is cached, so a second call does nothing.
			if (cachedCookie != null)
			{
				System.Net.WebRequest urlConnection = System.Net.WebRequest.Create(getAuthURL(urlpattern));
				urlConnection.Headers["Cookie"] = cachedCookie;
				urlConnection.Method = "POST";
				urlConnection.ContentType = "application/x-www-form-urlencoded";
				System.Text.StringBuilder encodedArgs = new System.Text.StringBuilder();
				char[] breaks = new char[]{'?', '=', '&'};
				byte[] outDataArr = null;
				// logout from the library
				System.String outData = "sessionId=empty&action=deleteSession";
				// Splits the body at ?, = and &, URL-encodes each piece and keeps the separators
				// as they are. For this fixed body no piece needs encoding, so the bytes sent
				// equal the literal.
				for (int cursor = 0;cursor < (outData.Length); )
				{
					int next;
					next = outData.IndexOfAny(breaks, cursor);
					if (next == - 1)
					{
						encodedArgs.Append(System.Web.HttpUtility.UrlEncode(outData.Substring(cursor, (outData.Length) - (cursor))));
						break;
					}
					encodedArgs.Append(System.Web.HttpUtility.UrlEncode(outData.Substring(cursor, (next) - (cursor))));
					encodedArgs.Append(outData.Substring(next, (next + 1) - (next)));
					cursor = next + 1;
				}
				outDataArr = System.Text.UTF8Encoding.UTF8.GetBytes(encodedArgs.ToString());
				urlConnection.ContentLength = outDataArr.Length;

				Stream requestStream = urlConnection.GetRequestStream();
				// A WebException from the write or the response is swallowed, so the cached
				// session is still dropped below.
				try 
				{
					requestStream.Write(outDataArr,0,outDataArr.Length);
					requestStream.Close();

					System.Net.WebResponse urlResponse = urlConnection.GetResponse();
					Stream responseStream = urlResponse.GetResponseStream();
					StreamReader responseReader = new StreamReader(responseStream, System.Text.Encoding.GetEncoding("utf-8"));
					int cRecv;
                    char[] ch = null;
                    Console.WriteLine("\r\nResponse stream received"); 
                    ch = new char[256];
					cRecv = responseReader.Read(ch, 0, 256);
					urlResponse.Close();
				}
				catch (WebException)
				{
				}
				cachedCookie = null;
				uri = null;
			}
			return ;
		}
//----------------------------------------------------------------------

		public override java.util.Properties getAttributes()
		{
			java.util.Properties props = new java.util.Properties();
			props.put("authurl", urlpattern);
            props.put("userid", userid);
			props.put("password", password);
			props.put("libraryname", libraryName);
			return props;
		}
//----------------------------------------------------------------------

		public override System.String getKey()
		{
			// The key used by Authenticator.create. For authurl H, library L and user U it is
			// "H_L_U", so two instances with the same three values share one key.
			return urlpattern + "_" + libraryName + "_" + userid;
		}
//----------------------------------------------------------------------

		public static System.String RETRIEVESSLTYPEURL = "/selrorex/application/access/RetrieveSSLType.aspx";
	}
}
