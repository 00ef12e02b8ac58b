using System;
using System.Collections.Generic;
using System.Xml;
using org.jdom;

namespace com.selrorex.common.metadata
{
	/// <summary>
	/// The XML schema (XSD) of a kind of metadata document, read by hand into one ElementInfo per
	/// element path ("/asset/solution") and schema type name, with the Candidates and AttributeInfos
	/// of each; Parse builds and annotates documents with it.
	/// Read from the schema: the top element (a global xsd:element); xsd:sequence, xsd:all and
	/// xsd:choice (whose alternatives are optional), with minOccurs/maxOccurs ("unbounded"), element
	/// refs and xsd:group refs; xsd:attribute (use, default, fixed) and xsd:attributeGroup refs;
	/// complexContent/simpleContent extensions of named types; simple types (built-in, named or
	/// inline) give the value type, enumerations (valid values) and maxLength. An element whose
	/// type is a named complexType has that name as schema type name, other elements have none; one
	/// element name may appear several times in a group with different named types (one
	/// "classifier" per kind). Attributes in the lli namespace (Parse.LLI_INFO_NAMESPACE) on an
	/// xsd:element or xsd:attribute set hidden, helpText, multiLine, maxLength, ordinal,
	/// valueRequired and valueClassifier, and on an xsd:element also mandatoryPublic, displayName,
	/// queryable, externalURI and primaryVisibility; xsd:annotation/xsd:documentation gives help text.
	/// </summary>
	[Serializable]
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class SchemaInfo : java.io.Serializable
	{
		public static System.String ELEMENT_DISPLAY_NAME_ATTRIBUTE = "displayName";
		public static System.String ELEMENT_QUERYABLE_ATTRIBUTE = "queryable";
		public static System.String ELEMENT_EXTERNAL_URI_ATTRIBUTE = "externalURI";
		public static System.String ELEMENT_PRIMARYVISIBILITY_ATTRIBUTE = "primaryVisibility";
		public static System.String ELEMENT_IS_DIRTY_ATTRIBUTE = "isDirty";
		private const System.String XSD = "http://www.w3.org/2001/XMLSchema";
		private const int MAX_NESTING = 5;
		
		private System.String topElementName;
		private System.String topSchemaTypeName;
		private System.String targetNamespaceURI;
		private List<ElementInfo> elementInfos = new List<ElementInfo>();
		/// <summary>Global declarations by kind and name ("complexType:asset"), while reading.</summary>
		[NonSerialized]
		private Dictionary<System.String, XmlElement> globals;
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		public SchemaInfo(java.io.Reader schema, System.String topElement)
		{
			topElementName = topElement;
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			int ch;
			while ((ch = schema.read()) != - 1)
				text.Append((char) ch);
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(text.ToString());
			}
			catch (XmlException e)
			{
				throw new MetadataSchemaConflictException("The schema is not well-formed XML: " + e.Message);
			}
			XmlElement root = doc.DocumentElement;
			if (root.LocalName != "schema" || root.NamespaceURI != XSD)
				throw new MetadataSchemaConflictException("Not an XML schema: top element '" + root.Name + "'");
			targetNamespaceURI = root.GetAttribute("targetNamespace");
			globals = new Dictionary<System.String, XmlElement>();
			foreach (XmlElement decl in children(root))
				globals[decl.LocalName + ":" + decl.GetAttribute("name")] = decl;
			System.String top = topElement.StartsWith("/") ? topElement.Substring(1) : topElement;
			XmlElement topDecl = global("element", top);
			if (topDecl == null)
				throw new MetadataSchemaConflictException("Top element '" + top + "' is not declared in the schema");
			topSchemaTypeName = addElement("", topDecl, 1, 1, new List<XmlElement>()).getSchemaTypeName();
			globals = null;
		}
		
		/// <summary>
		/// Reads the schema, then applies the templates (see AssetTemplate); template problems are
		/// written to errors.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		public SchemaInfo(java.io.Reader schema, System.String topElement, java.io.Reader[] templates, java.io.Writer errors) : this(schema, topElement)
		{
			if (templates != null)
				Parse.applyTemplatesToSchemaInfo(this, templates, errors);
		}
		
		public virtual System.String getTopElementName()
		{
			return topElementName;
		}
		
		public virtual System.String getTopSchemaTypeName()
		{
			return topSchemaTypeName;
		}
		
		public virtual System.String getTargetNamespaceURI()
		{
			return targetNamespaceURI;
		}
		
		/// <summary>Default (unprefixed) namespace of the target namespace; none without one.</summary>
		public virtual Namespace getTargetNamespace()
		{
			return targetNamespaceURI.Length == 0 ? Namespace.NO_NAMESPACE : Namespace.getNamespace("", targetNamespaceURI);
		}
		
		/// <summary>
		/// The element information of a path and schema type name; with no type name, the first one
		/// of the path.
		/// </summary>
		public virtual ElementInfo getElementInfo(System.String path, System.String schemaTypeName)
		{
			ElementInfo first = null;
			foreach (ElementInfo info in elementInfos)
			{
				if (info.getPathName() == path)
				{
					if (Helper.equal(info.getSchemaTypeName(), schemaTypeName))
						return info;
					if (first == null)
						first = info;
				}
			}
			return schemaTypeName == null ? first : null;
		}
		
		public virtual ElementInfo getElementInfo(System.String path)
		{
			return getElementInfo(path, (System.String) null);
		}
		
		/// <summary>
		/// The element information of a document element, by its path and its xsi:type (if any).
		/// </summary>
		public virtual ElementInfo getElementInfo(Element element)
		{
			System.String type = element.getAttributeValue("type", Parse.XSI_NAMESPACE_OBSOLETE);
			if (type != null)
				type = type.Substring(type.IndexOf(':') + 1);
			ElementInfo info = getElementInfo(element.getFullPathName(), type);
			return info != null || type == null ? info : getElementInfo(element.getFullPathName(), (System.String) null);
		}
		
		/// <summary>Adds the information, or replaces the one of the same path and schema type name.</summary>
		public virtual void  addElementInfo(ElementInfo elementInfo)
		{
			elementInfo.setSchemaInfo(this);
			for (int i = 0; i < elementInfos.Count; i++)
			{
				if (elementInfos[i].getPathName() == elementInfo.getPathName() && Helper.equal(elementInfos[i].getSchemaTypeName(), elementInfo.getSchemaTypeName()))
				{
					elementInfos[i] = elementInfo;
					return ;
				}
			}
			elementInfos.Add(elementInfo);
		}
		
		public virtual AttributeInfo getAttributeInfo(System.String elementPath, System.String schemaTypeName, System.String attributeName)
		{
			ElementInfo info = getElementInfo(elementPath, schemaTypeName);
			return info == null ? null : info.getAttributeInfo(attributeName);
		}
		
		/// <summary>
		/// Gives the attributes of an annotated element their schema information and adds the
		/// mandatory or defaulted ones it lacks.
		/// </summary>
		public virtual void  annotateAttributes(Element e)
		{
			if (!(e.getParent() is Element))
				annotateRootElement(e);
			ElementInfo info = e.getElementInfo();
			java.util.Iterator attributes = e.getAttributes().iterator();
			while (attributes.hasNext())
			{
				Attribute attr = (Attribute) attributes.next();
				Namespace ns = attr.getNamespace();
				AttributeInfo attrInfo = info.getAttributeInfo(attr.getName(), ns == null || ns.getURI().Length == 0 ? null : ns);
				if (attrInfo != null)
					attr.init(attrInfo);
			}
			java.util.Enumeration infos = info.getAllAttributeInfo().elements();
			while (infos.hasMoreElements())
			{
				AttributeInfo attrInfo = (AttributeInfo) infos.nextElement();
				System.String initial = attrInfo.getInitialValue() == null ? "" : attrInfo.getInitialValue();
				if (!Helper.equal(attrInfo.getNamespace(), Parse.LLI_INFO_NAMESPACE) && e.getAttribute(attrInfo.getName(), attrInfo.getNamespace()) == null && (attrInfo.isMandatory() || initial.Length > 0))
					e.setAttribute(new Attribute(attrInfo.getName(), initial, attrInfo));
			}
		}
		
		/// <summary>
		/// Adds the children an annotated element lacks: up to minOccurs of each candidate, and one
		/// of each optional candidate when the parse info asks for optionals; hidden ones only when
		/// it asks for hiddens. The children are then put in schema order.
		/// </summary>
		public virtual void  addMissingChildElements(Element e, ParseInfo parseInfo)
		{
			bool added = false;
			java.util.Enumeration candidates = e.getElementInfo().getChildCandidates().elements();
			while (candidates.hasMoreElements())
			{
				Candidate c = (Candidate) candidates.nextElement();
				if ((!parseInfo.getAddHiddens() && c.isHidden(e)) || (c.getMinOccurs() == 0 && isGeneric(c)))
					continue;
				int wanted = c.getMinOccurs() > 0 ? c.getMinOccurs() : (parseInfo.getAddOptionals() ? 1 : 0);
				for (int present = e.numChildren(c.getName(), c.getSchemaTypeName()); present < wanted; present++)
				{
					ParseInfo childParseInfo = parseInfo.copy();
					childParseInfo.setAddOptionals(parseInfo.getAddOptionals() && c.getMinOccurs() > 0);
					Element child = Parse.buildTree(this, e.getFullPathName(), c.getName(), c.getSchemaTypeName(), childParseInfo, "");
					child.setMandatory(c.getMinOccurs() > 0);
					e.addContent(child);
					added = true;
				}
			}
			if (added)
				e.sortChildren();
		}
		
		/// <summary>Whether the candidate is a generic fallback type, which is never added as an empty optional.</summary>
		public virtual bool isGeneric(Candidate c)
		{
			return false;
		}
		
		/// <summary>Hook for subclasses to adjust the root element of a document being annotated.</summary>
		public virtual void  annotateRootElement(Element e)
		{
		}
		
		private ElementInfo addElement(System.String parentPath, XmlElement decl, int min, int max, List<XmlElement> expanding)
		{
			if (decl.HasAttribute("ref"))
				decl = global("element", local(decl.GetAttribute("ref")));
			if (decl == null)
				throw new MetadataSchemaConflictException("Unknown element reference below '" + parentPath + "'");
			System.String typeName = local(decl.GetAttribute("type"));
			XmlElement complexType = typeName.Length > 0 ? global("complexType", typeName) : child(decl, "complexType");
			ElementInfo info = new ElementInfo(parentPath + "/" + decl.GetAttribute("name"), complexType != null && typeName.Length > 0 ? typeName : null, this);
			info.setCardinality(min, max);
			info.setValueClassifier(ValueClassifier.FREE_FORM);
			if (complexType == null)
			{
				setValue(info, simpleValue(typeName, child(decl, "simpleType"), null));
			}
			else
			{
				// Element-only content allows no value unless a simpleContent sets one.
				info.setValidValues(null);
				// A recursive type is unfolded to at most MAX_NESTING levels of itself.
				if (expanding.FindAll(t => t == complexType).Count < MAX_NESTING)
				{
					expanding.Add(complexType);
					content(info, complexType, expanding);
					expanding.Remove(complexType);
				}
			}
			info.@fixed = decl.HasAttribute("fixed");
			info.initialValue = decl.HasAttribute("fixed") ? decl.GetAttribute("fixed") : (decl.HasAttribute("default") ? decl.GetAttribute("default") : null);
			annotate(info, null, decl);
			addElementInfo(info);
			return info;
		}
		
		/// <summary>Children, attributes and value of a complex type (or of a derivation or group in it).</summary>
		private void  content(ElementInfo info, XmlElement type, List<XmlElement> expanding)
		{
			foreach (XmlElement part in children(type))
			{
				switch (part.LocalName)
				{
					case "sequence": 
					case "all": 
					case "choice": 
					case "group": 
						particles(info, part, false, expanding);
						break;
					case "attribute": 
						XmlElement attr = part.HasAttribute("ref") ? global("attribute", local(part.GetAttribute("ref"))) : part;
						if (attr != null)
							info.addAttributeInfo(attribute(attr, part.GetAttribute("use") == "required"));
						break;
					case "attributeGroup": 
						XmlElement group = global("attributeGroup", local(part.GetAttribute("ref")));
						if (group != null)
							content(info, group, expanding);
						break;
					case "complexContent": 
					case "simpleContent": 
						XmlElement derivation = child(part, "extension") ?? child(part, "restriction");
						System.String baseName = local(derivation.GetAttribute("base"));
						XmlElement baseType = global("complexType", baseName);
						if (baseType != null && derivation.LocalName == "extension")
							content(info, baseType, expanding);
						else if (part.LocalName == "simpleContent")
							setValue(info, derivation.LocalName == "restriction" ? simpleValue("", null, derivation) : simpleValue(baseName, null, null));
						content(info, derivation, expanding);
						break;
				}
			}
		}
		
		/// <summary>The elements of a sequence/all/choice/group, as candidates of info.</summary>
		private void  particles(ElementInfo info, XmlElement group, bool optional, List<XmlElement> expanding)
		{
			if (group.LocalName == "group")
			{
				group = group.HasAttribute("ref") ? global("group", local(group.GetAttribute("ref"))) : group;
				if (group == null)
					return ;
			}
			optional = optional || group.LocalName == "choice" || occurs(group, "minOccurs") == 0;
			foreach (XmlElement p in children(group))
			{
				if (p.LocalName == "element")
				{
					int min = optional ? 0 : occurs(p, "minOccurs");
					int max = occurs(p, "maxOccurs");
					ElementInfo childInfo = addElement(info.getPathName(), p, min, max, expanding);
					System.String path = childInfo.getPathName();
					info.addChildCandidate(new Candidate(path.Substring(path.LastIndexOf('/') + 1), childInfo.getSchemaTypeName(), min, max));
				}
				else if (p.LocalName != "annotation" && p.LocalName != "any")
				{
					particles(info, p, optional, expanding);
				}
			}
		}
		
		private AttributeInfo attribute(XmlElement decl, bool required)
		{
			bool isFixed = decl.HasAttribute("fixed");
			AttributeInfo attrInfo = new AttributeInfo(decl.GetAttribute("name"), "string", null, required, isFixed ? decl.GetAttribute("fixed") : decl.GetAttribute("default"), isFixed);
			SimpleValue value = simpleValue(local(decl.GetAttribute("type")), child(decl, "simpleType"), null);
			attrInfo.setType(value.type);
			attrInfo.setSchemaTypeName(decl.HasAttribute("type") ? local(decl.GetAttribute("type")) : null);
			attrInfo.setValidValues(value.values);
			attrInfo.setValueClassifier(value.values.size() > 0 ? ValueClassifier.ENUMERATION : ValueClassifier.FREE_FORM);
			if (value.maxLength > 0)
				attrInfo.setMaxLength(value.maxLength);
			annotate(null, attrInfo, decl);
			return attrInfo;
		}
		
		/// <summary>Makes info hold a value of the given simple type.</summary>
		private void  setValue(ElementInfo info, SimpleValue value)
		{
			info.setType(value.type);
			info.setValidValues(value.values);
			info.setValueRequired(true);
			if (value.values.size() > 0)
				info.setValueClassifier(ValueClassifier.ENUMERATION);
			if (value.maxLength > 0)
				info.setMaxLength(value.maxLength);
		}
		
		/// <summary>Built-in base type, enumeration values and maxLength of a simple type.</summary>
		private class SimpleValue
		{
			internal System.String type;
			internal java.util.Vector values = new java.util.Vector();
			internal int maxLength;
		}
		
		/// <summary>
		/// The simple type named typeName (built-in or global) or given inline, or the restriction r;
		/// a boolean gets the valid values "true" and "false".
		/// </summary>
		private SimpleValue simpleValue(System.String typeName, XmlElement inline, XmlElement r)
		{
			SimpleValue value = new SimpleValue();
			value.type = r != null ? restriction(r, value) : simpleType(typeName, inline, value);
			if (value.type == "boolean" && value.values.size() == 0)
			{
				value.values.addElement("true");
				value.values.addElement("false");
			}
			return value;
		}
		
		private System.String simpleType(System.String typeName, XmlElement simple, SimpleValue value)
		{
			if (simple == null && typeName.Length > 0)
				simple = global("simpleType", typeName);
			if (simple == null)
				return typeName.Length > 0 ? typeName : "string";
			XmlElement r = child(simple, "restriction");
			return r == null ? "string" : restriction(r, value);
		}
		
		private System.String restriction(XmlElement r, SimpleValue value)
		{
			foreach (XmlElement facet in children(r))
			{
				if (facet.LocalName == "enumeration")
					value.values.addElement(facet.GetAttribute("value"));
				else if (facet.LocalName == "maxLength")
					value.maxLength = int.Parse(facet.GetAttribute("value"));
			}
			return simpleType(local(r.GetAttribute("base")), child(r, "simpleType"), value);
		}
		
		/// <summary>Help text from xsd:documentation, then the lli settings of a declaration.</summary>
		private void  annotate(ElementInfo e, AttributeInfo a, XmlElement decl)
		{
			XmlElement doc = child(child(decl, "annotation"), "documentation");
			if (doc != null)
			{
				if (e != null)
					e.setHelpText(doc.InnerText.Trim());
				else
					a.setHelpText(doc.InnerText.Trim());
			}
			foreach (XmlAttribute x in decl.Attributes)
			{
				if (x.NamespaceURI != Parse.LLI_INFO_NAMESPACE.getURI())
					continue;
				System.String v = x.Value.Trim();
				bool b = v.ToLower() == "true";
				switch (x.LocalName)
				{
					case "hidden": 
						if (e != null) e.setHidden(b); else a.setHidden(b);
						break;
					case "helpText": 
						if (e != null) e.setHelpText(v); else a.setHelpText(v);
						break;
					case "multiLine": 
						if (e != null) e.setMultiLine(b); else a.setMultiLine(b);
						break;
					case "maxLength": 
						if (e != null) e.setMaxLength(int.Parse(v)); else a.setMaxLength(int.Parse(v));
						break;
					case "ordinal": 
						if (e != null) e.setOrdinal(b); else a.setOrdinal(b);
						break;
					case "valueRequired": 
						if (e != null) e.setValueRequired(b); else a.setValueRequired(b);
						break;
					case "valueClassifier": 
						if (e != null) e.setValueClassifier(new ValueClassifier(v)); else a.setValueClassifier(new ValueClassifier(v));
						break;
					case "mandatoryPublic": 
						e.setMandatoryPublic(b);
						break;
					case "displayName": 
						e.setDisplayName(v);
						break;
					case "queryable": 
						e.setQueryable(b);
						break;
					case "externalURI": 
						e.setExternalURI(v);
						break;
					case "primaryVisibility": 
						e.setPrimaryVisibility(b);
						break;
				}
			}
		}
		
		private XmlElement global(System.String kind, System.String name)
		{
			XmlElement decl;
			return globals.TryGetValue(kind + ":" + name, out decl) ? decl : null;
		}
		
		private static List<XmlElement> children(XmlElement parent)
		{
			List<XmlElement> list = new List<XmlElement>();
			foreach (XmlNode n in parent.ChildNodes)
				if (n is XmlElement && n.NamespaceURI == XSD)
					list.Add((XmlElement) n);
			return list;
		}
		
		private static XmlElement child(XmlElement parent, System.String name)
		{
			if (parent != null)
				foreach (XmlElement c in children(parent))
					if (c.LocalName == name)
						return c;
			return null;
		}
		
		/// <summary>Local part of a qualified name ("xsd:string" gives "string").</summary>
		private static System.String local(System.String qname)
		{
			return qname.Substring(qname.IndexOf(':') + 1);
		}
		
		private static int occurs(XmlElement decl, System.String name)
		{
			System.String v = decl.GetAttribute(name);
			return v.Length == 0 ? 1 : (v == "unbounded" ? int.MaxValue : int.Parse(v));
		}
	}
}
