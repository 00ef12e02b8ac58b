/*
 * An installer that loads the predefined connections embedded as an XML resource and merges them
 * into the add-in's saved connections file once installation finishes. The constructor parses the
 * resource into connection objects, kept both in an array (which sets write order) and in a table
 * keyed by predefined ID. The after-install handler first converts an old-format saved file
 * through an embedded XSLT. It then copies each saved predefined entry's proxy settings onto the
 * matching fresh connection, removes the stale entries and writes every predefined connection
 * back. When no saved file exists, or walking it fails, a new file holding only the predefined
 * connections is written instead. The constructor must finish before the handler runs, because the
 * handler reads the array and the table it fills.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Setup {
	using System;
	using System.Reflection;
	using System.IO;
	using System.Text;
	using System.Xml;
	using System.Xml.Xsl;
	using System.Diagnostics;
	using System.Configuration.Install;
	using System.ComponentModel;
	//Jdom
	using org.jdom;
	using org.jdom.input;
	using org.jdom.output;
	// external dll
	using com.selrorex.logidex.plugins.core.impl;
	using com.selrorex.logidex.plugins;
	using com.selrorex.VSAddIn.AssetUserAddIn.Services;

	[RunInstaller(true)]
	public class RegisterPreDefinedConnections : Installer {

		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		/// <summary>
		/// Element names shared by the resource, the saved file and the root check in readXML.
		/// </summary>
		private static string TAG_CONNECTIONS = "connections";
		private static string TAG_CONNECTION  = "connection";

		private LibraryDispatcherImpl[]  m_LibraryConnections;
		private FrameworkObj m_FrameworkObj;
		/// <summary>
		/// Maps a predefined ID to the connection built from the resource, so a saved entry can be
		/// matched by ID in AfterInstallEventHandler.
		/// </summary>
		private System.Collections.Hashtable m_ConnectionsHash = new System.Collections.Hashtable();


		public RegisterPreDefinedConnections() {
			Trace.WriteLine("RegisterPreDefinedConnections");
			// The handler is attached here rather than in InitializeComponent, so base.Install
			// raises it after the install step.
			this.AfterInstall += new InstallEventHandler(AfterInstallEventHandler);

			FrameworkObj frameworkObj = FrameworkObj.getInstance();
			frameworkObj.RegisterPluginServices();
			XmlDocument xmlDoc = new XmlDocument();
			
			Trace.WriteLine("RegisterPreDefinedConnections before load resource");
			
    		Assembly executingAssembly = Assembly.GetExecutingAssembly();

			if (executingAssembly != null) {
				Trace.WriteLine("executingAssembly= '" + executingAssembly.ToString() + "'");
			} else {
				Trace.WriteLine("executingAssembly = null ");

			}
			Trace.WriteLine(executingAssembly.FullName);

			
    		Stream stream = executingAssembly.GetManifestResourceStream("com.selrorex.VSAddIn.AssetUserAddIn.Setup.PredefinedConnections.xml");

			if (stream != null) {
				Trace.WriteLine("stream= '" + stream.ToString() + "'");
			} else {
				Trace.WriteLine("stream = null ");
			}

            // The resource is parsed with System.Xml, while the saved file later goes through
            // JDOM; the two paths do not share a document.
            xmlDoc.Load(stream);
			Trace.WriteLine("RegisterPreDefinedConnections before after resource");

            // Only the first "connections" element is used; each of its children is taken to be
            // one connection.
            XmlNode root = xmlDoc.GetElementsByTagName(TAG_CONNECTIONS).Item(0);
			Trace.WriteLine("get root ");


			m_LibraryConnections = new LibraryDispatcherImpl[root.ChildNodes.Count];
			// Go thru all predefined connections
			for (int j = 0; j < root.ChildNodes.Count; j++) {
				//Read connection specs
				LibraryDispatcherImpl libConnection = new LibraryDispatcherImpl();

				com.selrorex.external.library.LibraryIdentifier libIdentifier =
					new com.selrorex.external.library.LibraryIdentifier();

				com.selrorex.external.library.LibraryProject libProject =
					new com.selrorex.external.library.LibraryProject();

				// Every predefined connection is set to keep its password, and its library ID
				// starts empty before the attributes fill in the rest.
				libConnection.setSavePassword(true);
				libIdentifier.setLibraryId("");

				XmlNodeList connectionNodes = root.ChildNodes.Item(j).ChildNodes;
				//Read all attributes of the connection
				for (int n = 0; n < connectionNodes.Count; n++) {
					try {
                        // Each child carries a key/value pair; the key is lower-cased, so
                        // key="Host" becomes "host" and matches below. A child without a "key"
                        // attribute, or a node with no attributes, throws here; the catch logs it
                        // and that child is skipped.
                        string connAttribName = ((XmlNode)connectionNodes.Item(n).Attributes["key"]).Value.ToLower();
						if (connAttribName.Equals("connectionname")) {
							libConnection.setConnectionName(((XmlNode)connectionNodes.Item(n).Attributes["value"]).Value);
						}
						else if (connAttribName.Equals("libname")) {
							libIdentifier.setLibraryName(((XmlNode)connectionNodes.Item(n).Attributes["value"]).Value);
						}
                        if (connAttribName.Equals("projectname")) {
							libProject.setName(((XmlNode)connectionNodes.Item(n).Attributes["value"]).Value);
						}
						if (connAttribName.Equals("host")) {
							libConnection.setHost(((XmlNode)connectionNodes.Item(n).Attributes["value"]).Value);
                        }
						if (connAttribName.Equals("user")) {
							libConnection.setUser(((XmlNode)connectionNodes.Item(n).Attributes["value"]).Value);
						}
						if (connAttribName.Equals("password")) {
							libConnection.setPassword(((XmlNode)connectionNodes.Item(n).Attributes["value"]).Value);
						}
						if (connAttribName.Equals("predefinedid")) {
							libConnection.setPredefinedID(((XmlNode)connectionNodes.Item(n).Attributes["value"]).Value);
						}
					}
					catch(Exception ex) {
						Trace.WriteLine(ex.Message);
					}
				}
				// Identifier and project are attached after the loop so that every attribute has
				// been read before they are stored.
				libConnection.setLibraryIdentifier(libIdentifier);
				libConnection.setLibraryProject(libProject);
				m_LibraryConnections[j] = libConnection;
				// Hashtable.Add throws on a duplicate key, so two resource connections with the
				// same predefined ID abort the constructor.
				m_ConnectionsHash.Add(libConnection.getPredefinedID(), libConnection);
			}

			if (m_LibraryConnections == null) {
				m_LibraryConnections = new LibraryDispatcherImpl[0];
			}
			Trace.WriteLine("~RegisterPreDefinedConnections");
		}

		// DON'T USE IT
		public void test() {
			// Runs the merge directly; the handler never reads its sender or args, so nulls are
			// accepted.
			AfterInstallEventHandler(null, null);
		}

		private void AfterInstallEventHandler(Object sender, InstallEventArgs args) {
			Trace.WriteLine("AfterInstallEventHandler");

			// A failed migration only shows a warning; the merge below still runs on whatever the
			// file now holds.
			try {
				if(MigrationNeeded()) {
					MigrateToCommonSchema();
				}
			} catch(Exception ex) {
				Trace.WriteLine("Exception:" + ex.Message);
				System.Windows.Forms.MessageBox.Show("Can't migrate old connections xml to new format", "Warning", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
			}

			try {
				// Get Plugin serialization
				string assemblyLocation   = Assembly.GetExecutingAssembly().Location;
				// The saved file sits next to the add-in assembly.
				string serializationPath  = Path.Combine(Path.GetDirectoryName(assemblyLocation), "VS_DOT_NET_PlugIn.xml");

				Trace.WriteLine("serializationPath='" + serializationPath + "'");

				bool saveNewXmlFile       = true;
				Element output            = null;

				// An existing file is edited in place, so saveNewXmlFile is cleared unless the
				// walk below fails.
				if (File.Exists(serializationPath)) {
					Trace.WriteLine("serializationPath exists");
					saveNewXmlFile      = false;
					Trace.WriteLine("1");
					java.io.File pluginSerFile  = new java.io.File(serializationPath);
					Trace.WriteLine("2");
					Document document           = readXML(new java.io.FileInputStream(pluginSerFile));
					Trace.WriteLine("3");
					output                      = document.getRootElement();
					Trace.WriteLine("4");

					try {
						java.util.List connections  = output.getChildren(TAG_CONNECTION);
						Trace.WriteLine("5");
						java.util.Iterator i        = connections.iterator();
						while (i.hasNext()) {
							// Each saved element is rebuilt as a connection so that its predefined
							// ID and proxy settings can be read.
							Element conElem         = (Element)i.next();;

							Trace.WriteLine("new LibraryDispatcherImpl");
							LibraryDispatcherImpl conCheck  = new LibraryDispatcherImpl(conElem);
							Trace.WriteLine("7");

							String predefinedId     = conCheck.getPredefinedID();
							Trace.WriteLine("8");

							// An entry without a predefined ID is dropped only when it equals one
							// of the resource connections, as judged by
							// LibraryDispatcherImpl.Equals; otherwise it is kept as the user's
							// own.
							if (predefinedId == null || predefinedId.Length == 0) {
								Trace.WriteLine("9");
								if(FindPredefinedConnection(conCheck) != null ) {
									Trace.WriteLine("10");
									i.remove();
									Trace.WriteLine("11");
									output.removeContent(conElem);
									Trace.WriteLine("12");
								}
							} else {
								Trace.WriteLine("13");

								// This keeps the user's proxy choices across reinstalls. For
								// example, a saved entry with proxy on and proxy auth off copies
								// its host and port, but no account or password.
								if(m_ConnectionsHash.Contains(predefinedId)) {
									Trace.WriteLine("14");

									LibraryDispatcherImpl preConnection = (LibraryDispatcherImpl)m_ConnectionsHash[predefinedId];
									Trace.WriteLine("15");

									preConnection.setUseProxy(conCheck.isUseProxy());
									Trace.WriteLine("16");

									if (preConnection.isUseProxy()) {
										Trace.WriteLine("17");

										preConnection.setProxyHost(conCheck.getProxyHost());
										Trace.WriteLine("18");

										preConnection.setProxyPort(conCheck.getProxyPort());
										Trace.WriteLine("19");
								
										preConnection.setUseProxyAuth(conCheck.isUseProxyAuth());
										Trace.WriteLine("20");

										if (preConnection.isUseProxyAuth()) {
											Trace.WriteLine("21");
											preConnection.setProxyUserAccount(conCheck.getProxyUserAccount());
											Trace.WriteLine("22");
											preConnection.setProxyUserPassword(conCheck.getProxyUserPassword());
										}
									}
								}
								Trace.WriteLine("23");
								// Every saved entry with a predefined ID is removed, matched or
								// not, so an ID no longer in the resource disappears from the
								// file.
								i.remove();
								Trace.WriteLine("24");
								output.removeContent(conElem);
							}
						}
					} catch (Exception) {
						Trace.WriteLine("25");
						// On any failure while walking, the file is backed up as ".pred" and
						// deleted, and a fresh file is requested. File.Copy throws if ".pred"
						// already exists; the outer catch then shows a warning.
						File.Copy(serializationPath, serializationPath + ".pred");
						Trace.WriteLine("26");
						File.Delete(serializationPath);
						saveNewXmlFile          = true;
					};

					if (output != null) {
						// reset predefined connections
						for (int i = 0; i < m_LibraryConnections.Length; i++) {
							Trace.WriteLine("27");
							m_LibraryConnections[i].saveToXML(output);
						}
					}

					java.io.FileOutputStream outputStream  = null;
					try {
						Trace.WriteLine("28");
						Document doc  = document;
						Trace.WriteLine("29");
						outputStream  = new java.io.FileOutputStream(pluginSerFile);
						Trace.WriteLine("30");
						// Write failures are swallowed here; only the finally block closes the
						// stream.
						getOutputter().output(doc, outputStream);
					} catch (Exception) {
					} finally {
						if(outputStream != null) {
							try {
								outputStream.close();
							} catch (Exception) {}
						}
					}
				}

				Trace.WriteLine("31");
				// Reached when no file existed or the walk failed. The file is written with only
				// the predefined connections under a new "connections" root.
				if(saveNewXmlFile) {
					Trace.WriteLine("32");
					java.io.File pluginSerFile = new java.io.File(serializationPath);
					Trace.WriteLine("33");
					output                     = new Element(TAG_CONNECTIONS);
					// reset predefined connections
					for (int i = 0; i < m_LibraryConnections.Length; i++) {
						Trace.WriteLine("34");
						m_LibraryConnections[i].saveToXML(output);
					}

					Trace.WriteLine("35");
					java.io.FileOutputStream outputStream  = null;
					try {
						Trace.WriteLine("36");
						Document doc                       = new org.jdom.Document(output);
						Trace.WriteLine("37");
						outputStream                       = new java.io.FileOutputStream(pluginSerFile);
						Trace.WriteLine("38");
						getOutputter().output(doc, outputStream);
					} catch (Exception) {
					} finally {
						if(outputStream != null) {
							try {
								outputStream.close();
							} catch (Exception) {}
						}
					}
				}
			} catch (Exception e) {
				Trace.WriteLine("Exception:" + e.Message);
                System.Windows.Forms.MessageBox.Show("Can't update pre-defined connections.", "Warning", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
			}
			Trace.WriteLine("39");
			Trace.WriteLine("~AfterInstallEventHandler");
		}

		private XMLOutputter getOutputter() {
			// The output has newlines and indentation, and text is trimmed.
			XMLOutputter out0 = new org.jdom.output.XMLOutputter();
			out0.setNewlines(true);
			out0.setIndent(true);
			out0.setTextTrim(true);
			return out0;
		}

		private Document readXML(java.io.InputStream xmlIS) {
			// The SAX builder does not validate. A parse error yields an empty "connections"
			// document instead of an exception.
			SAXBuilder builder = new org.jdom.input.SAXBuilder(false);
			Document doc0      = null;
			Element root0      = null;
			try {
				//	Grab xml doc
				doc0 = builder.build(xmlIS);
				// The stream is closed only after a successful build.
				xmlIS.close();
			} catch (org.jdom.JDOMException) {
				doc0 = new org.jdom.Document(new Element(TAG_CONNECTIONS));
			} catch (java.io.IOException) {
			}

			// Get root element
			root0 = doc0.getRootElement();
			// The root check ignores case: "Connections" passes, while any other name throws.
			if (string.Compare(root0.getName(), TAG_CONNECTIONS, true) != 0) {
				throw new System.Exception("Error in connection. The top element must be " + TAG_CONNECTIONS);
			}
			return doc0;
		}

		private string GetSerializationPath() {
			string assemblyLocation  = Assembly.GetExecutingAssembly().Location;
			string serializationPath = Path.Combine(Path.GetDirectoryName(assemblyLocation), "VS_DOT_NET_PlugIn.xml");
			return serializationPath;
		}

		private bool MigrationNeeded() {
			Trace.WriteLine("MigrationNeeded enter");
			bool rv = false;
			string serializationPath = GetSerializationPath();

			// if serialization file exists, then check if migration necessary
			if(File.Exists(serializationPath)) {
				XmlDocument oldXML = null;

				oldXML = new XmlDocument();
				XmlTextReader xtr = new XmlTextReader(serializationPath);
				// With XmlResolver set to null, the reader does not fetch external DTDs or
				// entities while loading the saved file.
				xtr.XmlResolver = null;
				oldXML.Load(xtr);
				xtr.Close();
				// check if old xml exist
				System.Xml.XmlNodeList oldConnections = oldXML.GetElementsByTagName("Plugin");
				// The presence of any "Plugin" element anywhere in the file marks it as old
				// format.
				if (oldConnections.Count > 0) {
					rv = true;     
				}
			
			} 
			Trace.WriteLine("MigrationNeeded exit");
			return rv;
		}

		private Assembly GetExecutingAssembly() {

    		Assembly executingAssembly = Assembly.GetExecutingAssembly();

			if (executingAssembly != null) {
				Trace.WriteLine("executingAssembly= '" + executingAssembly.ToString() + "'");
			} else {
				Trace.WriteLine("executingAssembly = null ");

			}
			// Logs the full assembly name as well as ToString before returning the assembly.
			Trace.WriteLine(executingAssembly.FullName);

			return executingAssembly;
		}

		/// <summary>
		/// Attaches AfterUninstall to the same merge handler and every other listed event to an
		/// empty handler below.
		/// </summary>
		private void InitializeComponent() {
			this.Committing += new System.Configuration.Install.InstallEventHandler(this.RegisterPreDefinedConnections_Committing);
			this.Committed += new System.Configuration.Install.InstallEventHandler(this.RegisterPreDefinedConnections_Committed);
			this.AfterUninstall += new System.Configuration.Install.InstallEventHandler(this.AfterInstallEventHandler);
			this.BeforeUninstall += new System.Configuration.Install.InstallEventHandler(this.RegisterPreDefinedConnections_BeforeUninstall);
			this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.RegisterPreDefinedConnections_AfterInstall);
			this.BeforeRollback += new System.Configuration.Install.InstallEventHandler(this.RegisterPreDefinedConnections_BeforeRollback);
			this.BeforeInstall += new System.Configuration.Install.InstallEventHandler(this.RegisterPreDefinedConnections_BeforeInstall);
			this.AfterRollback += new System.Configuration.Install.InstallEventHandler(this.RegisterPreDefinedConnections_AfterRollback);
			}

		private void MigrateToCommonSchema() {
			Trace.WriteLine("MigrateToCommonSchema enter");
			// create backup of old xml
			string serializationPath     = GetSerializationPath();
			// The old file is backed up as ".bak" first. File.Copy throws if that backup already
			// exists, and the handler reports the failure as a warning.
			File.Copy(serializationPath, serializationPath + ".bak");

			XslTransform trans = new XslTransform();
			// The stylesheet is embedded next to the connections resource and is loaded through
			// the logging wrapper above.
			Stream xsltStream = GetExecutingAssembly().GetManifestResourceStream("com.selrorex.VSAddIn.AssetUserAddIn.Setup.TransformConnectionsToNewFormat.xslt");

			if (xsltStream != null) {
				Trace.WriteLine("xsltStream= '" + xsltStream.ToString() + "'");
			} else {
				Trace.WriteLine("xsltStream = null ");
			}

			XmlTextReader xtr = new XmlTextReader(xsltStream);
			trans.Load(xtr);

			XmlDocument oldXML = new XmlDocument();
			xtr = new XmlTextReader(serializationPath);
			xtr.XmlResolver = null;
			oldXML.Load(xtr);
			// The old file is read fully and its reader closed before the StreamWriter opens it.
			// That writer truncates the file, so this order is required.
			xtr.Close();

			// transform and save
			StreamWriter sw = new StreamWriter(serializationPath, false, new UTF8Encoding());
			// The transform output replaces the old file in UTF-8, with no extension arguments.
			trans.Transform(oldXML, null, sw);
			sw.Close();

			Trace.WriteLine("MigrateToCommonSchema exit");

		} 

		private void RegisterPreDefinedConnections_AfterInstall(object sender, InstallEventArgs e) {

		}

		private void RegisterPreDefinedConnections_AfterRollback(object sender, InstallEventArgs e) {

		}

		private void RegisterPreDefinedConnections_BeforeInstall(object sender, InstallEventArgs e) {

		}

		private void RegisterPreDefinedConnections_BeforeRollback(object sender, InstallEventArgs e) {

		}

		private void RegisterPreDefinedConnections_BeforeUninstall(object sender, InstallEventArgs e) {

		}

		private void RegisterPreDefinedConnections_Committed(object sender, InstallEventArgs e) {

		}

		private void RegisterPreDefinedConnections_Committing(object sender, InstallEventArgs e) {

		}

		/// <summary>
		/// A linear search that returns the first resource connection equal to libCon, or null when
		/// none matches.
		/// </summary>
		private LibraryDispatcherImpl FindPredefinedConnection(LibraryDispatcherImpl libCon) {
			foreach(LibraryDispatcherImpl libConnection in m_LibraryConnections) {
				if(libConnection.Equals(libCon)) {
					return libConnection;
				}
			}
			return null;
		}

		public override void Uninstall(System.Collections.IDictionary mySavedState) {
			// base.Uninstall is called only when saved state is supplied; with null state nothing
			// is done.
			if(mySavedState != null) {
				base.Uninstall(mySavedState);
			}
		}

        public override void Install(System.Collections.IDictionary savedState)
        {
            // Installer.Install raises AfterInstall once the base install completes, which is what
            // starts the merge.
            base.Install(savedState);
        }

        public override void Commit(System.Collections.IDictionary savedState)
        {
            base.Commit(savedState);
        }

        public override void Rollback(System.Collections.IDictionary savedState)
        {
            base.Rollback(savedState);
        }
    }
}
