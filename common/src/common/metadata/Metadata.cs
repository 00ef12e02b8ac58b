/*
 * Holds an XML instance document together with the SchemaInfo and ParseInfo used to annotate it,
 * plus a table of extra data keyed per element. The full constructor stores the top element name,
 * schema and parse options, then either parses and annotates a supplied reader or builds a new
 * document from the schema, and finally clears the dirty flag. Methods that swap the schema or the
 * document re-run Parse.annotateDoc, and most of them first change the shared ParseInfo's optional
 * and hidden flags, which then stay changed for later calls. The dirty state lives on the root
 * element's ElementInfo, and output goes through Parse.toXml to a file or a string.
 */
namespace com.selrorex.common.metadata;

using System;
using System.ComponentModel;
using org.jdom;
using org.jdom.input;
using org.jdom.output;
using java.io;
using java.util;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using com.selrorex.common.logging;

[JavaInterfaces("1;java/io/Serializable;")] 
public class Metadata : java.io.Serializable {

    private const long serialVersionUID = -520369029353296632L;
    
    [JavaFlags(25)]
    public static String COPYRIGHT;
    private static Logger logger;
   
    public String instanceFile;
    public String schemaFile;
    
    /// <summary>
    /// Marked non-serialized, so the document is left out when this object is serialized.
    /// </summary>
    [NonSerialized] 
    [JavaFlags(130)]
    private Document instanceDoc;
    
    [JavaFlags(4)]
    public String xmlString;
    
    [JavaFlags(4)]
    public ParseInfo parseInfo;
    
    private SchemaInfo schemaInfo;
    private bool newInstance;
    
    private bool includeOptionalFlag;
    private bool includeHidden;
    
    private String topElementName;
    
    public static String DEFAULT_TOP_ELEMENT_NAME;
    public static String UNKNOWN_FILENAME;
    
    /// <summary>
    /// Holds composite keys built by putData, and raw keys read by getData(String).
    /// </summary>
    private java.util.Hashtable elementData;

    public static String IS_DIRTY_ATTRIBUTE_NAME;

	[JavaFlags(4)]
	public Metadata() {
		this.initFields();
		// Created after initFields, which does not touch this table.
		this.elementData = new java.util.Hashtable();
	}
	
	[JavaThrownExceptions("2;com/selrorex/common/metadata/MetadataSchemaConflictException;java/io/IOException;")]
	public Metadata(SchemaInfo schemaInfo, Reader xmlDocReader, ParseInfo parseInfo) : this() {
		Document instanceDoc = null;
		
		// The top element name is stored before parsing, and setTemplates later reuses it when it
		// builds a new SchemaInfo.
		this.setTopElementName(schemaInfo.getTopElementName());
		this.setSchemaInfo(schemaInfo);
		this.setParseInfo(parseInfo);
		
		// These local flags are copied once here; later changes to the ParseInfo do not update
		// them.
		this.includeOptionalFlag = parseInfo.getAddOptionals();
		this.includeHidden = parseInfo.getAddHiddens();
		
		// With no reader, the document is generated from the schema rather than parsed.
		if (xmlDocReader != null) {
			instanceDoc = Parse.buildDoc(xmlDocReader, false);
			Parse.annotateDoc(instanceDoc, schemaInfo, parseInfo);
		} else {
			instanceDoc = Parse.buildDocFromSchemaInfo(schemaInfo, parseInfo);
		}
		
		this.setInstanceDoc(instanceDoc);
		// Must run after setInstanceDoc, because it reads the root element. If annotation left the
		// root without an ElementInfo, nothing is recorded.
		this.setIsDirty(false);
	}
	
	public virtual void setParseInfo(ParseInfo parseInfo) {
		this.parseInfo = parseInfo;
	}
	
	public virtual ParseInfo getParseInfo() {
		return this.parseInfo;
	}
	
	[JavaFlags(4)]
	public virtual void setSchemaInfo(SchemaInfo schemaInfo) {
		this.schemaInfo = schemaInfo;
	}
	
	[JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
	[Obsolete()]
	public virtual void replaceInstanceDoc(Reader instanceReader) {
		this.newInstance = false;
		this.instanceDoc = Parse.buildDoc(instanceReader, false);
		
		// Turns off both flags on the shared ParseInfo. They stay off for any later annotateDoc
		// call that reuses this object.
		this.parseInfo.setAddOptionals(false);
		this.parseInfo.setAddHiddens(false);
		
		Parse.annotateDoc(this.instanceDoc, this.schemaInfo, this.parseInfo);
	}
	
	[JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
	public virtual void addOptionals() {
		// Leaves AddOptionals on afterwards. Only the schema and template methods and
		// replaceInstanceDoc turn it back off.
		this.parseInfo.setAddOptionals(true);
		this.parseInfo.setAddHiddens(false);
		Parse.annotateDoc(this.instanceDoc, this.schemaInfo, this.parseInfo);
	}

	[JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
	public virtual void applyNewSchemaInfo(SchemaInfo schemaInfo) {

		this.schemaInfo = schemaInfo;
		
		this.parseInfo.setAddOptionals(false);
		this.parseInfo.setAddHiddens(false);
		
		// The document can be null here when this object came from the protected constructor and
		// none was set.
		if (this.instanceDoc != null) {
		    Parse.annotateDoc(this.instanceDoc, this.schemaInfo, this.parseInfo);
		}
	}
	
	[JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
	public virtual void setTemplates(Reader xmlSchemaReader, Reader[] xmlTemplateReaders, Writer errorWriter) {
		// Uses the stored topElementName, so any call to setTopElementName must come before this
		// one to take effect.
		this.schemaInfo = new SchemaInfo(xmlSchemaReader, this.topElementName, xmlTemplateReaders, errorWriter);

		this.parseInfo.setAddOptionals(false);
		this.parseInfo.setAddHiddens(false);
		
		Parse.annotateDoc(this.instanceDoc, this.schemaInfo, this.parseInfo);
	}
	
	public virtual void prune() {
		Parse.prune(instanceDoc);
	}
	
	public virtual void pruneAttributes() {
		   Element e = this.getTopElement();
		   // Prunes the top element's attributes and then re-initialises its status.
		   e.pruneAttributes(true);
		   e.initStatus();
	}
	
	[JavaThrownExceptions("1;java/io/IOException;")]
	public virtual void saveAs(String instanceFile) {
		// The path is kept, so later calls to save() write to the same file.
		this.instanceFile = instanceFile;
		FileWriter fw = new FileWriter(instanceFile);
		Parse.toXml(this.instanceDoc, fw);
		fw.close();
	}
	
	[JavaThrownExceptions("1;java/io/IOException;")]
	public virtual void save() {
		// instanceFile starts as an empty string from initFields, so save() needs saveAs or a set
		// path first.
		Writer w = new FileWriter(this.instanceFile);
		Parse.toXml(this.instanceDoc, w);
		w.close();
	}
	
	/// <summary>
	/// Updates the flag returned by includeOptional(); the ParseInfo is not changed.
	/// </summary>
	public virtual void setIncludeOptional(bool includeOptional) {
		this.includeOptionalFlag = includeOptional;
		this.includeHidden = includeHidden;
	}
	
	public virtual bool includeOptional() {
		return this.includeOptionalFlag;
	}
	
	public virtual Element getTopElement() {
		return (Element)this.instanceDoc.getRootElement();
	}


	public virtual bool isValid() {
		return this.getTopElement().isValid();
	}

	public virtual Element getElement(String pathName, String schemaTypeName) {
		Element rootElement = (Element)this.instanceDoc.getRootElement();
		return rootElement.getElementByName(pathName, schemaTypeName);
	}
	
	/// <summary>
	/// Prefers the schema's target namespace and falls back to the root element's namespace,
	/// treating empty strings as absent. It returns null when neither source gives a value.
	/// </summary>
	public virtual String getSchemaName() {
		String schemaName = null;
		
		// get from schema
		if (this.schemaInfo != null) {
			schemaName = this.schemaInfo.getTargetNamespaceURI();
			if ((schemaName != null) && (schemaName.Length == 0)) {
				schemaName = null;
			}
		}
		
		// not from schema, try the doc
		if (schemaName == null && this.instanceDoc != null) {
			Element root = (Element)this.instanceDoc.getRootElement();			
			schemaName = root.getNamespaceURI();
			if ((schemaName != null) && (schemaName.Length == 0)) {
				schemaName = null;
			}
		}
		
		return schemaName;
	}
	
	public virtual String toXml() {
		StringWriter swriter = new StringWriter();
		try {
			Parse.toXml(this.instanceDoc, swriter);
		} catch (IOException e) {
			java.lang.System.@out.println(e.ToString());
		}
		return (swriter.ToString());
	}
	
	/// <summary>
	/// Walks the tree depth first. Each element's attributes come before its children, and every
	/// level adds two spaces of padding.
	/// </summary>
	private void elementToString(Element e, String pad, StringBuffer buf) {		
		buf.append(pad + e.ToString() + "\n");
		
		Iterator it = e.getAttributes().iterator();
		while (it.hasNext()) {
		   Attribute a = (Attribute)it.next();
		   buf.append(pad + "  " + a.ToString() + "\n");
		}
		
		it = e.getChildren().iterator();
		while (it.hasNext()) {
		   Element child = (Element)it.next();
		   elementToString(child, (pad + "  "), buf);
		}
	}
	
	public override String ToString() {
		StringBuffer buf = new StringBuffer();
		Element topEl = (Element)this.instanceDoc.getRootElement();
		this.elementToString(topEl, "", buf);
		return (buf.ToString());
	}
	
	public virtual Vector getItems(String pattern) {
		return this.getItems((Element)this.instanceDoc.getRootElement(), pattern);
	}
	
	public virtual Vector getItems(Element startElement, String pattern) {
		Vector items = null;
		
		// Only the first '@' splits the pattern. For example, "a/b@c" yields element pattern "a/b"
		// and attribute pattern "c", while a pattern with no '@' returns elements.
		int pos = pattern.IndexOf('@');
		if (pos != -1) {
			String elPattern = pattern.Substring(0, pos);
			String atPattern = pattern.Substring(pos+1);
			items = startElement.getAttributesByPattern(elPattern, atPattern);
		} else {
			items = startElement.getElementsByPattern(pattern);
		}
			
		return items;
	}
	
	public virtual String getInitialAttributeValue(String elementPathname, String schemaTypeName, String attributeName) {
		String initValue = null;
		// Requires schemaInfo to be set. Returns null when the schema has no matching attribute.
		AttributeInfo ai = this.schemaInfo.getAttributeInfo(elementPathname, schemaTypeName, attributeName);
		if (ai != null) {
			initValue = ai.getInitialValue();
		}
		return initValue;
	}
	
	public virtual Document getInstanceDoc() {
		return this.instanceDoc;
	}
	
	public override bool Equals(Object o) {
		if (!(o is Metadata)) {
			return false;
		}
		
		Metadata md = (Metadata)o;
		
		// Equality and the hash code both come only from the instance document, so the two stay
		// consistent.
		return this.getInstanceDoc().Equals((Object)md.getInstanceDoc());
	}
	
	public override int GetHashCode() {
		return this.getInstanceDoc().GetHashCode();
	}
	
	public virtual void putData(Element e, String key, Object data) {
		// The key joins full path, "%", schema type name, "<!>" and key. For example, path "/a/b",
		// type "T" and key "k" give "/a/b%T<!>k".
		String s = e.getFullPathName() + "%" + e.getSchemaTypeName() + "<!>" + key;
		this.elementData.put(s, data);
	}
	
	public virtual Object getData(Element e, String key) {
		String s = e.getFullPathName() + "%" + e.getSchemaTypeName() + "<!>" + key;
		return (this.elementData.get(s));
	}
	
	public virtual void removeData(Element e, String key) {
		String s = e.getFullPathName() + "%" + e.getSchemaTypeName() + "<!>" + key;
		this.elementData.remove(s);
	}
	
	public virtual Object getData(String key) {
		// Looks up the key as given; it matches putData entries only if the caller passes the full
		// composite string.
		return (this.elementData.get(key));
	}
	
	public virtual void clearData() {
		this.elementData.clear();
	}
	
	[JavaFlags(4)]
	public virtual void setTopElementName(String name) {
		this.topElementName = name;
	}
	
	public virtual SchemaInfo getSchemaInfo() {
		return this.schemaInfo;
	}
	
	[JavaFlags(4)]
	public virtual void setInstanceDoc(Document doc) {
		this.instanceDoc = doc;
	}

	[JavaFlags(4)]
	public virtual void setNewInstance(bool value) {
		this.newInstance = value;
	}
	
	[Obsolete()]
	public virtual String getLastAppliedTemplateName() {
		// Reads the shared data table with a fixed raw key rather than a per-element composite
		// key.
		return (String)this.elementData.get("LAST_TEMPLATE_NAME_KEY");
	}
	
	[JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
	public virtual void rebuildDocument(String xmlString) {
		// Annotates with whatever flags the ParseInfo currently holds; unlike the other rebuild
		// paths, they are not reset here.
		this.instanceDoc = Parse.buildDoc(new StringReader(xmlString), false);
		Parse.annotateDoc(this.instanceDoc, this.schemaInfo, this.parseInfo);
	}
	
	public virtual void setIsDirty(bool isDirty) {
		Element root = (Element)this.instanceDoc.getRootElement();
		ElementInfo ei = root.getElementInfo();
		if (ei != null) {
			ei.setIsDirty(isDirty);
		}
	}
	
	/// <summary>
	/// Returns false when the root element has no ElementInfo.
	/// </summary>
	public virtual bool getIsDirty() {
		Element root = (Element)this.instanceDoc.getRootElement();
		ElementInfo ei = root.getElementInfo();
		bool isDirty = false;
		
		if (ei != null) {
			isDirty = ei.getIsDirty();
		}
		
		return isDirty;
	}
	
	public virtual bool isDirty() {
		return this.getIsDirty();
	}
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
	private void initFields() {
		this.instanceFile = "";
		this.schemaFile = "";
		this.instanceDoc = (Document)null;
		this.xmlString = (String)null;
		this.parseInfo = (ParseInfo)null;
		
		this.schemaInfo = (SchemaInfo)null;
		this.newInstance = true;
		this.includeOptionalFlag = false;
		this.includeHidden = false;
		
		// New instances default to the shared static top element name until the constructor or
		// setTopElementName replaces it.
		this.topElementName = Metadata.DEFAULT_TOP_ELEMENT_NAME;
	}
	
	[JavaFlags(32772)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		
		// base.MemberwiseClone makes a shallow copy, so the clone shares the document and the data
		// table with the original.
		return base.MemberwiseClone();
	}
}
