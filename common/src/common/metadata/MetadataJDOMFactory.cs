/*
 * A JDOM factory whose overrides return the Element and Attribute types resolved in this namespace
 * in place of the base JDOM ones. Each overload passes its arguments through unchanged.
 */
namespace com.selrorex.common.metadata;

using System;
using org.jdom;
using org.jdom.input;

public class MetadataJDOMFactory : DefaultJDOMFactory {
	public MetadataJDOMFactory() {
	}
	
	/// <summary>
	/// Names in the enclosing namespace take precedence over the using directives, so these
	/// constructors bind to this package's types when such types exist.
	/// </summary>
	public override org.jdom.Attribute attribute(String name, String value, org.jdom.Namespace @namespace) {
		return new Attribute(name, value, @namespace);
	}
	
	public override org.jdom.Attribute attribute(String name, String value, int type, org.jdom.Namespace @namespace) {
		return new Attribute(name, value, type, @namespace);
	}

	public override org.jdom.Attribute attribute(String name, String value) {
		return new Attribute(name, value);
	}

	public override org.jdom.Attribute attribute(String name, String value, int type) {
		return new Attribute(name, value, type);
	}

	public override org.jdom.Element element(String name, org.jdom.Namespace @namespace) {
		return new Element(name, @namespace);
	}
	
	public override org.jdom.Element element(String name) {
		return new Element(name);
	}

	public override org.jdom.Element element(String name, String uri) {
		return new Element(name, uri);
	}
	
	public override org.jdom.Element element(String name, String prefix, String uri) {
		return new Element(name, prefix, uri);
	}
}
