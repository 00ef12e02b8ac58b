using org.jdom;
using java.util;

namespace com.selrorex.common.metadata
{

/**
 * An Element subclass that extends the existing Element by implementing
 * Item.  This class codes the xml representation of the following schema:
 *
 * <pre><code>
 * &ltxsd:complexType name="LLElement"&gt
 *   &ltxsd:attribute name="required" type="Required" use="required"/&gt
 *   &ltxsd:attribute name="datatype" type="Datatype" use="required"/&gt
 *   &ltxsd:attribute name="maxlength" type="xsd:positiveInteger" use="optional"/&gt
 *   &ltxsd:attribute name="multiline" type="xsd:boolean" use="optional"/&gt
 *   &ltxsd:attribute name="helptext" type="xsd:string" use="optional"/&gt
 *   &ltxsd:attribute name="schematypename" type="xsd:string" use="optional"/&gt
 *   &ltxsd:attribute name="validvalues" type="xsd:string" use="optional"/&gt
 *   &ltxsd:attribute name="hidden" type="xsd:boolean" use="optional"/&gt
 *   &ltxsd:attribute name="isaggregation" type="xsd:boolean" use="optional"/&gt
 *   &ltxsd:attribute name="ispathvariable" type="xsd:boolean" use="optional"/&gt
 *   &ltxsd:attribute name="path" type="xsd:boolean" use="optional"/&gt
 *   &ltxsd:attribute name="mandatorypublic" type="xsd:boolean" use="optional"/&gt
 *   &ltxsd:attribute name="publicvisibility" type="xsd:boolean" use="optional"/&gt
 *   &ltxsd:attribute name="externaluri" type="xsd:anyURI" use="optional"/&gt
 *   &ltxsd:attribute name="display" type="xsd:string" use="optional"/&gt
 * </code></pre>
 *
 */
[System.Xml.Serialization.XmlType(Namespace = "http://www.selrorex.com", TypeName = "LLElement")]
public class Element : org.jdom.Element, com.selrorex.common.metadata.Item
{
  private const long serialVersionUID = 2539439914649074910L;
  private string path;
  /**
   * Keep our own copy of mandatory instead of delegating it to
   * the ElementInfo object because the resulting mandatory is
   * (used to be) different for different Elements.
   */
  private bool mandatory;
  private Status status;
  private ElementInfo elementInfo;

  public static string COPYRIGHT = "Copyright (C) 2001-2004 Example Software, Inc. All Rights Reserved.";

  public Element ()
    { setDefaults(); }

  /**
   * Constructor.
   * @param name the local name of the element.
   */
  public Element (string name) : base(name)
    { setDefaults(); }

  public Element (string name, Namespace ns) : base(name, ns)
    { setDefaults(); }

  public Element (string name, string uri) : base(name, uri)
    { setDefaults(); }

  public Element (string name, string prefix, string uri) : base(name, prefix, uri)
    { setDefaults(); }

  public virtual
  void addContent (com.selrorex.common.metadata.Element child) {
    base.addContent((org.jdom.Element) child);
    // The child's path is recomputed after attaching, because initPath reads the new parent.
    child.initPath();
  }

  /**
   * Set an element's <code>mandatory</code> attribute to <code>value</code>.
   * @param value is a mandatory setting for an element.
   * @see #isMandatory
   * @see #isMandatoryPublic
   * @see #setMandatoryPublic
   */
  public virtual void setMandatory (bool value) {
    this.mandatory = value;
  }

  /**
   * Compute whether the element requires a value or not.
   * @return false if the element may legitimately have no value, else return true.
   * @see com.selrorex.common.metadata.Item#isValueRequired
   */
  public virtual bool isValueRequired () {
    return elementInfo.isValueRequired();
  }


  /**
   * Set an element's <code>mandatoryPublic</code> attribute to <code>value</code>.
   * @param value is a public mandatory setting for an element.
   * @see #isMandatory
   * @see #isMandatoryPublic
   * @see #setMandatory
   */
  public virtual void setMandatoryPublic (bool value) {
    elementInfo.setMandatoryPublic(value);
  }

  /**
   * Return true if this element is an "empty" element, else return false.  An element may
   * qualify as an empty element if it contains only empty attributes,
   * contains only empty child elements, or both.  An element is deemed
   * not empty if its value is non-null and has positive length.  An
   * element is not deemed empty if any of its non-fixed, non-hidden
   * attributes has a non-empty value that differs from its initial value.
   * @return true if the element satisfies all of the aforementioned conditions.
   */
  public virtual bool isEmpty () {
    bool empty = true;
    string value = this.getValue();
    if (value != null && value.Length > 0) {
      empty = false;
    }

    if (empty) {
      Iterator attrList = this.getAttributes().iterator();
      while (empty && attrList.hasNext()) {
	Attribute attr = (Attribute) attrList.next();
	// An attribute makes the element non-empty only if it has a value that is not fixed, not
	// hidden and differs from its initial value, so untouched defaults leave it empty.
	if (!attr.isEmpty() && !attr.isFixed() && !Helper.equal(attr.getValue(),attr.getInitialValue())
               && !attr.isHidden()) {
	  empty = false;
	}
      }
    }

    if (empty) {
      Iterator children = this.getChildren().iterator();
      // The loop stops at the first non-empty child, so the result is true only if every child
      // subtree is empty.
      while (empty && children.hasNext()) {
	Element child = (Element) children.next();
	empty = child.isEmpty();
      }
    }
    return empty;
  }


  /**
   * This version of an element always returns true.  This method has
   * been deprecated.
   * @return true.
   * @deprecated Removed from schema.
   */
  [System.Obsolete]
  public virtual bool isUnique () {
      return true;
  }

  /**
   * Returns true iff hidden is true.
   * @return true iff (<code>hidden</code> == true).
   * @see com.selrorex.common.metadata.Item#isHidden
   */
  public virtual bool isHidden () {
    return elementInfo.isHidden();
  }

  /**
   * Returns true iff <code>status</code> == Status.<code>VALID</code>
   * @return true iff (<code>status</code> == Status.<code>VALID</code>).
   * @see com.selrorex.common.metadata.Status#VALID
   * @see #getStatus
   * @see #updateStatus
   * @see #setStatus
   * @see com.selrorex.common.metadata.Item#isValid
   */
  public bool isValid () {
    return status.equals(Status.VALID);
  }

  /**
   * Get this element's value.
   * @return the value of this element.
   * @see com.selrorex.common.metadata.Item#getValue
   */
  public virtual string getValue () {
    return base.getText();
  }

  /**
   * Gets the element's <code>datatype</code>.
   * @return the value of <code>datatype</code> attribute, or null.
   * @see com.selrorex.common.metadata.Item#getType
   */
  public virtual string getType () {
    return elementInfo.getType();
  }

  /**
   * Gets the list of valid values that may be set as this element's
   * value.
   *
   * @return a vector containing the valid values that may be assigned
   *   as an element's value or null.
   */
  public virtual Vector getValidValues () {
    return elementInfo.getValidValues();
  }

  /**
   * Set's this element's value, performing a validation check as part
   * of the assignment.
   *
   * @param value the new value to be set.
   * @throws MetadataSchemaConflictException if value is not valid.
   * @see com.selrorex.common.metadata.Item#setValueWithValidation
   */
  public virtual void setValueWithValidation(string value) {
    // Text and status change only on success; on failure neither is touched and the message tells
    // an invalid value apart from an element that may hold no value at all.
    if (elementInfo.isValidValue(value)) {
      this.setText(value);
      this.updateStatus();
    }
    else {
      if (elementInfo.isValueAllowed()) {
        throw new MetadataSchemaConflictException("'"+value+"'"+" is not a valid value for element '" + this.getFullPathName() + "'");
      }
      else {
        throw new MetadataSchemaConflictException("Element '" + this.getFullPathName() + "'" + " is not allowed to have a value");
      }
    }
  }

  public override string ToString () {
    string value = this.getText();
    return base.ToString()
      + " value=\""   + value      + "\""
      + ", status=\"" + this.getStatus()    + "\""
      + ", mandatory=\"" + (this.mandatory ? "true" : "false")   + "\""
      + ", " + getElementInfo().ToString();
  }

  /**
   * Returns the semantics of this element's current value.
   * @return null if current value is not assigned or not in the valid values set, else return
   * one of <code>ATVALUE</code>, <code>NAMEVALUE</code> or <code>VALIDVALUE</code>.
   * @see com.selrorex.common.metadata.Item#getValueClassifier
   */
  public virtual ValueClassifier getValueClassifier () {
    return elementInfo.getValueClassifier();
  }

  /**
   * On a convenience basis, return the number of attributes held by this element.
   * @return the number (zero or more) of this element's attributes.
   * @see com.selrorex.common.metadata.Item#numAttributes
   */
  public virtual int numAttributes () {
    return this.getAttributes().size();
  }

  /**
   * Fetch this element's attributes on a per index basis.
   * @param index the zero-based index of the attribute you want.
   * @return the attribute at <code>index</code>.
   * @see com.selrorex.common.metadata.Item#getAttributeAt
   */
  public virtual Attribute getAttributeAt (int index) {
    return (Attribute) this.getAttributes().get(index);
  }

  /**
   * Fetch this element's attribute value.  The name may carry a
   * namespace prefix of the form <code>prefix:name</code>.
   *
   * @param name the name of the attribute to be retrieved from this element.
   * @return the value of the attribute or null if the attribute with the specified
   * name doesn't exist.
   * @see com.selrorex.common.metadata.Item#getAttributeValue
   */
  public override string getAttributeValue (string name) {
    // A name with a colon is split at the first colon into prefix and local name and matched by
    // prefix, not namespace URI.
    int index = name.IndexOf(':');
    if (index != -1) {
      string prefix = name.Substring(0, index);
      string local = name.Substring(index + 1);
      Attribute attr = this.getAttribute(prefix, local);
      if (attr != null) {
        return attr.getValue();
      }
      else {
        return null;
      }
    }
    return base.getAttributeValue(name);
  }

  /**
   * Return the attribute with the specified name and namespace or null.
   * @param name the name of the attribute to be retrieved.
   * @param ns the namespace of the attribute to be retrieved.
   * @return the attribute specified by <code>name</code> or null.
   * @see com.selrorex.common.metadata.Item#getAttribute
   */
  public override org.jdom.Attribute getAttribute (string name, Namespace ns) {
    // A null namespace is treated as no namespace for the lookup.
    if (ns == null) {
      return base.getAttribute(name, Namespace.NO_NAMESPACE);
    }
    else {
      return base.getAttribute(name, ns);
    }
  }

  public virtual Attribute getAttribute (string prefix, string name) {
    Attribute attr = null;

    if (prefix == null) {
      attr = (Attribute) base.getAttribute(name);
    }
    else {
      // Prefixed lookup scans the attributes linearly and returns the first whose name and prefix
      // both match.
      Iterator attrList = this.getAttributes().iterator();
      while (attrList.hasNext()) {
      Attribute candidate = (Attribute) attrList.next();
        if (candidate.getName().Equals(name) && candidate.getNamespacePrefix().Equals(prefix)) {
          return candidate;
        }
      }
    }
    return attr;
  }

  /**
   * Return the attribute specified in full by <code>name</code> including optional
   * namespace information.
   * @param name a full specification of an attribute name to return.
   * This name may include optional namespace information of the form
   * <code>prefix:name</code>.
   * @return an attribute with the specified name possibly qualified
   * by a namespace prefix.
   */
  public override org.jdom.Attribute getAttribute (string name) {
    if (name == null) {
      return null;
    }

    Attribute attr = null;
    string prefix = null;
    string local  = name;

    if (name != null) {
      int index = name.IndexOf(':');
      if (index != -1) {
        prefix = name.Substring(0, index);
        local  = name.Substring(index + 1);
      }
      attr = this.getAttribute(prefix, local);
    }
    return attr;
  }

  /**
   * Sets an attribute's value without regard to namespace.
   * @param name indicates which attribute's value is to be modified.
   * @param value the value to set.
   * @return the attribute specified by <code>name</code>.
   * @throws MetadataSchemaConflictException if the metadata schema has no entry for this attribute.
   * @see com.selrorex.common.metadata.Item#setAttributeValue
   */
  public virtual Attribute setAttributeValue (string name, string value) {
    return this.setAttributeValue(name, value, (Namespace) null);
  }

  /**
   * Sets an attribute's value.
   * @param name indicates which attribute's value is to be modified.
   * @param value the value to set.
   * @param namespace namespace of the attribute.
   * @return the attribute that was created or modified.
   * @throws MetadataSchemaConflictException if the metadata schema has no entry for this attribute.
   * @throws MetadataValueNotAllowedException if the value is not a valid value for the attribute.
   * @see com.selrorex.common.metadata.Item#setAttributeValue
   */
  public virtual Attribute setAttributeValue (string name, string value, Namespace @namespace) {
    Attribute foundAttr = (Attribute) this.getAttribute(name, @namespace);
    if (foundAttr == null) {
      AttributeInfo attrInfo = this.getElementInfo().getAttributeInfo(name, @namespace);
      // Only attributes the schema knows for this element may be created; new ones are built with
      // their schema info.
      if (attrInfo == null) {
        throw new MetadataSchemaConflictException("Attempt to add invalid attribute '" + name + "' to element '" + this.getFullPathName());
      }
      else {
        foundAttr = new com.selrorex.common.metadata.Attribute(name, value, attrInfo);
        this.setAttribute(foundAttr);
      }
    }
    else {
      // On an existing attribute a null or empty value is ignored, so this overload cannot clear
      // an attribute; the setAttribute overloads do pass it on.
      if (value != null && value.Length > 0) {
        foundAttr.setValueWithValidation(value);
      }
    }
    return foundAttr;
  }

  /**
   * Sets an attribute's value.
   * @param name indicates which attribute's value is to be modified.
   * @param value the value to set.
   * @return the element itself.
   * @throws IllegalAddException if the metadata schema has no entry for this attribute or
   * if the val is not a valid value for the attribute.
   * @see com.selrorex.common.metadata.Item#setAttributeValue
   */
  public override org.jdom.Element setAttribute (string name, string value) {
    // call the namespace version of setAttribute
    return this.setAttribute(name, value, (Namespace) null);
  }

  /**
   * Sets an attribute's value.
   * @param name indicates which attribute's value is to be modified.
   * @param value the value to set.
   * @param namespace namespace of the attribute.
   * @return the element itself.
   * @throws IllegalAddException if the metadata schema has no entry for this attribute or
   * if the val is not a valid value for the attribute.
   * @see com.selrorex.common.metadata.Item#setAttributeValue
   * @see MetadataValueNotAllowedException
   */
  public override org.jdom.Element setAttribute (string name, string value, Namespace @namespace) {
    Attribute foundAttr = (Attribute) this.getAttribute(name, @namespace);
    if (foundAttr == null) {
      AttributeInfo attrInfo = this.getElementInfo().getAttributeInfo(name, @namespace);
      if (attrInfo == null) {
        throw new org.jdom.IllegalAddException("Attempt to add invalid attribute '" + name + "' to element '" + this.getFullPathName());
      }
      else {
        Attribute attr = new com.selrorex.common.metadata.Attribute(name, value, attrInfo);
        this.setAttribute(attr);
      }
    }
    else {
      // The schema exception is rewrapped as the JDOM IllegalAddException so callers of the base
      // API see the JDOM exception type.
      try {
        foundAttr.setValueWithValidation(value);
      }
      catch (MetadataValueNotAllowedException e) {
        throw new org.jdom.IllegalAddException("Error setting attribute '" + name + "' of element '" + this.getFullPathName() + "'" + ": " + e.getMessage());
      }
    }
    return this;
  }

  /**
   * Returns the count of children of this element.
   * @return this element's count of children.
   * @see com.selrorex.common.metadata.Item#numChildren
   */
  public virtual int numChildren () {
    return this.getChildren().size();
  }

  /**
   * Returns the count of children element of this element with the specified <code>name</code>
   * and <code>schemaTypeName</code>.
   * @param name
   * @return a count of children.
   * @see com.selrorex.common.metadata.Item#numChildren
   */
  public virtual int numChildren (string name, string schemaTypeName) {
    int count = 0;
    Iterator childrenList = this.getChildren().iterator();
    while (childrenList.hasNext()) {
      Element child = (Element) childrenList.next();
      string childName = child.getName();
      string childSchemaTypeName = child.getSchemaTypeName();
      // Counting needs the same name and schema type; a null type on either side only matches
      // null.
      if (childName.Equals(name)) {
        if ((childSchemaTypeName == null && schemaTypeName == null)
           || (childSchemaTypeName != null && schemaTypeName != null && childSchemaTypeName.Equals(schemaTypeName))) {
          count++;
        }
      }
    }
    return count;
  }

  /**
   * Returns the child element at the <code>i</code>th index.
   * @return the child element at the <code>i</code>th index.
   * @param i the index.
   * @see com.selrorex.common.metadata.Item#getChildAt
   */
  public virtual Element getChildAt (int i) {
    return (Element) this.getChildren().get(i);
  }

  /**
   * Returns an Element object if the path <code>name</code> points at
   * a child element of this element and if that child element is
   * of the specified <code>schemaType</code> (or null).
   * @return an Element object or null.
   * @param name the child element's path.
   * @param schemaTypeName the schema type name of the child element (or null).
   * @see com.selrorex.common.metadata.Item#getChild
   */
  public virtual Element getChild (string name, string schemaTypeName) {
    Element found = null;
    // A prefixed name is looked up in the namespace built from that prefix alone; an unprefixed
    // name uses this element's namespace.
    int index = name.IndexOf(':');
    List children = null;
    Namespace ns = null;
    if (index != -1) {
      string nsPrefix = name.Substring(0, index);
      name = name.Substring(index + 1);
      ns = Namespace.getNamespace(nsPrefix);
    }
    else {
      ns = this.getNamespace();
    }
    children = base.getChildren(name, ns );
    if (children != null) {
      Iterator childrenList = children.iterator();
      while (found == null && childrenList.hasNext()) {
	Element child = (Element) childrenList.next();
	// Returns the first same-named child whose schema type equals the given one, null matching
	// only null.
	if (Helper.equal(child.getSchemaTypeName(), schemaTypeName)) {
	  found = child;
	}
      }
    }
    return found;
  }

  /**
   * Removes the child element at the <code>i</code>th index.
   * @param i the index.
   * @see com.selrorex.common.metadata.Item#removeChildAt
   */
  public virtual void removeChildAt (int i) {
    List children = this.getChildren();
    object child = children.get(i);
    children.remove(child);
  }

  /**
   * Removes the specified child element.
   * @param child the child.
   * @see com.selrorex.common.metadata.Item#removeChild
   */
  public virtual void removeChild (Element child) {
    this.getChildren().remove((object) child);
  }

  /**
   * Obtains a vector of all child candidates for the receiver, whether or
   * not they are present.
   * @param includeHidden - when true, return all child candidates regardless
   *        of their hidden setting; when false do not include hidden candidates.
   * @return a Vector of Candidate objects.
   */
  public virtual Vector getAllChildCandidates (bool includeHidden) {
    Vector candidates = new Vector();
    Vector elementInfoCandidates = elementInfo.getChildCandidates();
    if (elementInfoCandidates != null) {
      Helper.vectorPutAll(elementInfoCandidates,candidates);
    }
    if (!includeHidden) {
      SchemaInfo si = this.getElementInfo().getSchemaInfo();
      Vector hiddenCandidates = new Vector();
      Enumeration candidateList = candidates.elements();
      while (candidateList.hasMoreElements()) {
	Candidate candidate = (Candidate) candidateList.nextElement();
	string candidateName = candidate.getName();
	string candidateSchemaTypeName = candidate.getSchemaTypeName();
	string candidatePathName = this.getFullPathName() + "/" + candidateName;
	ElementInfo candidateElementInfo = si.getElementInfo(candidatePathName, candidateSchemaTypeName);
	// Unlike getChildCandidates, this keeps a candidate only when its ElementInfo exists and is
	// not hidden, so an unknown candidate is dropped here.
	if (candidateElementInfo != null && !candidateElementInfo.isHidden()) {
	  hiddenCandidates.addElement(candidate);
	}
      }
      candidates = hiddenCandidates;
    }
    return candidates;
  }

  /**
   * Obtains a vector of all child candidates that may be added to the receiver
   * because the two following conditions hold:
   * 1. The current element count for any particular child candidate is less
   * than its maximum occurs value; and,
   * 2. The candidate is not marked as hidden.
   * If this method is called with no arguments the result is equivalent to
   * calling getChildCandidates(false) -- i.e. a return value with hidden elements excluded.
   * @return a Vector of Candidate objects.
   */
  public virtual Vector getChildCandidates () {
    return this.getChildCandidates(false);
  }

  /**
   * Obtains a vector of all child candidates that may be added to the receiver
   * because the following condition holds:
   * 1. The current element count for any particular child candidate is less
   * than its maximum occurs value; and,
   * 2. If the hidden argument to this method is set false, the candidate is not marked as hidden.
   * @param includeHidden if false the returned list of candidates will exclude anyting tagged
   * as hidden; if true, the returned list will include all legal candidates for eiter hidden setting.
   * @return a Vector of Candidate objects.
   */
  public virtual Vector getChildCandidates (bool includeHidden) {
    Vector allowedChildren = new Vector();
    SchemaInfo si = this.getElementInfo().getSchemaInfo();
    Vector candidates = elementInfo.getChildCandidates();
    Enumeration candidateList = candidates.elements();
    while (candidateList.hasMoreElements()) {
      Candidate candidate = (Candidate) candidateList.nextElement();
      string candidateName = candidate.getName();
      string candidateSchemaTypeName = candidate.getSchemaTypeName();
      string candidatePathName = this.getFullPathName() + "/" + candidateName;
      ElementInfo candidateElementInfo = si.getElementInfo(candidatePathName, candidateSchemaTypeName);
      // Hidden candidates are dropped only when their ElementInfo is found; a candidate with no
      // ElementInfo still passes through.
      if (candidateElementInfo != null && !includeHidden && candidateElementInfo.isHidden()) {
        continue;
      }
      // Children are counted only in this element's own namespace and only those whose schema type
      // matches the candidate's, null matching null.
      List children = this.getChildren(candidateName, this.getNamespace());
      int maxAllowed = candidate.getMaxOccurs();
      Iterator childrenList = children.iterator();
      int actual = 0;
      while (childrenList.hasNext()) {
        Element child = (Element) childrenList.next();
        if (Helper.equal(child.getSchemaTypeName(), candidateSchemaTypeName)) {
          actual += 1;
        }
      }
      // A candidate appears only while below maxOccurs; the new Candidate carries the remaining
      // room. Example: min 2, max 5, 3 present gives min 0 (clamped from -1) and max 2.
      if (actual < maxAllowed) {
        int min = candidate.getMinOccurs() - actual;
        if (min < 0) {
          min = 0;
        }
        int max = maxAllowed - actual;
        try {
          Candidate newCandidate = new Candidate(candidateName, candidateSchemaTypeName, min, max);
          allowedChildren.addElement(newCandidate);
        }
        catch (MetadataInvalidCardinalityException e) {
          throw new LLException("Caught MetadataInvalidCardinalityException while creating Candidate " +
            candidateName + " " + candidateSchemaTypeName, e);
        }

      }
    }
    return allowedChildren;
  }

  /**
   * This method returns the child instance of this Element
   * with the specified element name that "matches" the
   * specified attribute name and value. Match means that the
   * element found name equals the specified elementName and
   * that the element has an attribute with the specified name
   * and that the attribute has the specified value.
   * @param elementName the element name to search for.
   * @param attrName the child's attribute name to search for.
   * @param attrValue the value to search for on the named attribute.
   * @return returns an element with the specified characteristics or
   * null if none is found.
   */
  public virtual Element getChildByAttribute (string elementName,
                                      string attrName,
                                      string attrValue) {
    Iterator childrenList = this.getChildren().iterator();
    Element found = null;
    while (childrenList.hasNext()) {
      Element child = (Element) childrenList.next();
      if (child.getName().Equals(elementName)) {
        // The name may carry a prefix:name form; the first child with this element name and an
        // exactly equal attribute value is returned.
        Attribute attr = (Attribute) child.getAttribute(attrName);
        if (attr != null && attr.getValue().Equals(attrValue)) {
          found = child;
          break;
        }
      }
    }
    return found;
  }

  /**
   * Returns the first instance of the specified element searched
   * for in a recursive depth-first manner.  The search key consists
   * of a name that is the last portion of the element's full path name
   * plus a schemaTypeName that must match the specified schemaType name.
   * @param targetPath
   * @return an element with the specified characteristics or null if none is found.
   */
  public virtual Element getElementByName (string targetPath, string schemaTypeName) {
    Element candidate = null;
    // Matching is by path suffix, so a short targetPath may match an element whose last segment
    // merely ends with it; the search is pre-order and returns the first hit.
    if (getFullPathName().EndsWith(targetPath, System.StringComparison.Ordinal) &&
        Helper.equal(getSchemaTypeName(),schemaTypeName)) {
      candidate = this;
    }
    else {
      for (int i = 0 ; i < this.getChildren().size() ; i += 1) {
	candidate = this.getChildAt(i).getElementByName(targetPath, schemaTypeName);
	if (candidate != null) {
	  break;
	}
      } //for
    }
    return candidate;
  }


  /**
   * Returns a collection of Elements whose full path names match the
   * specified pattern. This method performs a recursive depth-first
   * search through the full path names of this element.
   *
   * @param pattern the pattern to match against Elements' full path names. The
   * pattern can include a '%' char after a pathname to indicate that the the
   * searched-for element should have a schemaTypeName that matches the
   * string that follows the '%' char. If there is no '%' char in the
   * pattern the search will be done w/o regard to schemaTypeName.
   * Specifically,
   * if the schemaType portion of the pattern is the empty string, the
   * pattern "icewm/MainWindow/View%" is interpreted as "I only want
   * the element which is named icewm/MainWindow/View and which has no
   * schemaType. Contrast that to the pattern "icewm/MainWindow/View%Wheel",
   * which is to be interpreted as "I only want the element which is
   * named icewm/MainWindow/View and whose schemaType is Wheel.
   * A schemaType portion of "*" matches any schemaType.
   * @return a vector of Elements, empty if nothing matched.
   * @see com.selrorex.common.metadata.Item#getElementsByPattern
   */
  public virtual Vector getElementsByPattern (string pattern) {
    Vector foundElements = new Vector();
    string schemaTypeName = null;
    // One trailing slash is stripped; after '%' the text is the schema type, empty meaning none
    // and "*" meaning any.
    if (pattern.EndsWith("/", System.StringComparison.Ordinal)) {
      pattern = pattern.Substring(0, pattern.Length - 1);
    }
    string elementPattern = pattern;
    int endOfPathIndex = pattern.IndexOf('%');
    if (endOfPathIndex != -1) {
      elementPattern = pattern.Substring(0, endOfPathIndex);
      schemaTypeName = pattern.Substring(endOfPathIndex+1);
    }
    string elementPathName = this.getFullPathName();
    if (elementPathName.Equals(elementPattern)) {
      if (schemaTypeName == null || Helper.equal(this.getSchemaTypeName(),schemaTypeName)
         || Helper.equal(schemaTypeName,"*")) {
        foundElements.addElement(this);
      }
    }
    else if (elementPattern.StartsWith(elementPathName, System.StringComparison.Ordinal)) {
      Vector foundInChildren = null;
      Iterator itemList = this.getChildren().iterator();
      while (itemList.hasNext()) {
	Element child = (Element) itemList.next();
	// The full pattern, type suffix included, is handed down so each level does its own split.
	foundInChildren = child.getElementsByPattern(pattern);
	if (foundInChildren != null) {
	  Helper.vectorPutAll(foundInChildren,foundElements);
	}
      } // end while
    }
    return foundElements;
  }

  /**
   * Return a Vector of attributes whose path matches the specified element
   * name and whose attribute name matches the attribute name argument.<p>
   * The search is made on the vector of elements that match the
   * specified elementPattern.
   */
  public virtual Vector getAttributesByPattern (string elementPattern, string attributePattern) {
    Vector foundElements = this.getElementsByPattern(elementPattern);
    Vector foundAttributes = new Vector();
    if (foundElements != null) {
      Enumeration elements = foundElements.elements();
      while (elements.hasMoreElements()) {
        Element element = (Element) elements.nextElement();
        // An element lacking the attribute is skipped, so the result may hold fewer entries than
        // the matched elements.
        Attribute foundAttribute = (Attribute) element.getAttribute(attributePattern);
        if (foundAttribute != null) {
          foundAttributes.addElement(foundAttribute);
        }
      }
    }
    return foundAttributes;
  }


  /**
   * Returns the path to this Element's parent.  This is the same as
   * calling: getFullPathName().substring(0, getFullPathName().indexOf(getName())).
   * @return The full path name to this element's parent.
   * @see com.selrorex.common.metadata.Item#getPath
   */
  public virtual string getPath () {
    // The path is computed lazily once and cached; if the element is re-parented afterwards it
    // stays stale until initPath or setPath runs.
    if (path == null) {
      // this is the setting step
      Element parentElement = (Element) this.getParent();
      if (parentElement == null) {
	path = "";
      }
      else {
	path = parentElement.getFullPathName();
      }
    }
    return path;
  }

  /**
   * Returns the full path name of this element for classes where an
   * Element's elementInfo is available.
   * @return the full path name to this element.
   * @see com.selrorex.common.metadata.Item#getFullPathName
   */
  public virtual string getFullPathName () {
    // When ElementInfo exists its path name wins over the tree-derived path, so a detached element
    // still reports its schema path.
    if (elementInfo != null) {
      return elementInfo.getPathName();
    }
    else {
      return this.getPath() + "/" + getName();
    }
  }

  /**
   * Boolean attribute of this element.
   * @see com.selrorex.common.metadata.Item#isMandatory
   */
  public virtual bool isMandatory () {
    return this.mandatory;
  }

  /**
   * Returns the value of the <code>ordinal</code> attribute which indicates whether
   * or not we can model the element's cardinality as enumerated values.
   * @return a boolean that indicates whether the element is ordinal.
   */
  public virtual bool isOrdinal () {
    return elementInfo.isOrdinal();
  }

  /**
   * Returns the current setting of the <code>mandatoryPublic</code> attribute.
   * @return a boolean with the current setting of the <code>mandatoryPublic</code> attribute.
   * @see com.selrorex.common.metadata.Item#isMandatoryPublic
   */
  public virtual bool isMandatoryPublic () {
    return elementInfo.isMandatoryPublic();
  }

  /**
   * Returns the value of the boolean <code>isAggregation</code> field.
   * @return true iff this item is an aggregation provider.
   */
  public virtual bool isAggregation () {
    return elementInfo.isAggregation();
  }

  /**
   * Returns the element's <code>helpText</code> field or null.
   * @return the value of the <code>helpText</code> attribute, or null.
   * @see com.selrorex.common.metadata.Item#getHelpText
   */
  public virtual string getHelpText () {
    return elementInfo.getHelpText();
  }

  /**
   * Returns the value of the boolean <code>queryable</code> field.
   * @return the value of the <code>queryable</code> attribute.
   * @see com.selrorex.common.metadata.Item#getQueryable
   */
  public virtual bool getQueryable () {
    return elementInfo.getQueryable();
  }

  /**
   * Returns the element's <code>externalURI</code> field.
   * @return the value of the <code>externalURI</code> attribute, or null.
   * @see com.selrorex.common.metadata.Item#getExternalURI
   */
  public virtual string getExternalURI () {
    return elementInfo.getExternalURI();
  }

  /**
   * Returns the value of the boolean <code>primaryVisibility</code> field.
   * @return the value of the <code>primaryVisibility</code> attribute.
   * @see com.selrorex.common.metadata.Item#getPrimaryVisibility
   */
  public virtual bool getPrimaryVisibility () {
    return elementInfo.getPrimaryVisibility();
  }

  /**
   * Sets the value of the boolean <code>queryable</code> field.
   * @param queryable a boolean value to set the <code>queryable</code> attribute.
   * @see com.selrorex.common.metadata.Item#setQueryable
   */
  public virtual void setQueryable(bool queryable) {
    elementInfo.setQueryable(queryable);
  }

  /**
   * Sets the element's <code>externalURI</code> field.
   * @param externalURI a String value to set the <code>externalURI</code> attribute.
   * @see com.selrorex.common.metadata.Item#setExternalURI
   */
  public virtual void setExternalURI (string externalURI) {
    elementInfo.setExternalURI(externalURI);
  }

  /**
   * Sets the value of the <code>PrimaryVisibility</code> field.
   * @param primaryVisibility a boolean value to set the <code>primaryVisibility</code> attribute.
   * @see com.selrorex.common.metadata.Item#setPrimaryVisibility
   */
  public virtual void setPrimaryVisibility (bool primaryVisibility) {
    elementInfo.setPrimaryVisibility(primaryVisibility);
  }

  /**
  * Getter for the <code>displayName</code> attribute.
  * @return the display name of this item.
  * @see com.selrorex.common.metadata.Item#getDisplayName
  */
  public virtual string getDisplayName () {
      return elementInfo.getDisplayName();
  }

  /**
   * Setter for the <code>displayName</code> attribute.
   * @param displayName the display name of this item.
   * @see com.selrorex.common.metadata.Item#setDisplayName
   */
  public virtual void setDisplayName (string displayName) {
      elementInfo.setDisplayName(displayName);
  }

  /**
   * Returns whether this element's value is edited on multiple lines.
   * @see com.selrorex.common.metadata.Item#isMultiLine
   */
  public virtual bool isMultiLine () {
    return elementInfo.isMultiLine();
  }

  /**
   * Getter for the <code>maxLength</code> attribute.
   * @return the maximum length of this element's value.
   * @see com.selrorex.common.metadata.Item#getMaxLength
   */
  public virtual int getMaxLength () {
    return elementInfo.getMaxLength();
  }

  /**
   * Returns the schema type name of this element or
   * null if the <code>schemaTypeName</code> was not specified.
   * @see com.selrorex.common.metadata.Item#getSchemaTypeName
   */
  public virtual string getSchemaTypeName () {
    return elementInfo.getSchemaTypeName();
  }

  /**
   * Return this element's <code>status</code>.
   * @return this element's status.
   * @see com.selrorex.common.metadata.Status
   * @see #isValid
   * @see #updateStatus
   * @see #setStatus
  */
  public virtual Status getStatus () {
    return this.status;
  }

  /**
   * Test for validity on two criteria.
   * First a test is made that all mandatory child and attribute elements have values.
   * Then a test is made that the number of children and the number of attributes and
   * the element's value are all valid.
   */
  public Status updateStatus (bool recurseChildren, bool recurseParent) {
    // Save the current value of our status.
    Status oldValue = this.getStatus();
    // Starting from the old status lets the change test at the end skip setStatus and parent
    // propagation when nothing changed.
    Status newValue = oldValue;

    bool mandatoriesHaveValues = true;
    Enumeration allAttributesInfo = this.getElementInfo().getAllAttributeInfo().elements();
    while (mandatoriesHaveValues && allAttributesInfo.hasMoreElements()) {
      AttributeInfo attrInfo = (AttributeInfo) allAttributesInfo.nextElement();
      Attribute attr = (Attribute) this.getAttribute(attrInfo.getName(), attrInfo.getNamespace());
      if (attrInfo.isMandatory() && attr == null) {
        mandatoriesHaveValues = false;
      }
    }
    if (mandatoriesHaveValues) {
        Enumeration candidatesList = getElementInfo().getChildCandidates().elements();
        while (mandatoriesHaveValues && candidatesList.hasMoreElements()) {
            Candidate candidate = (Candidate)candidatesList.nextElement();
            string candidateName = candidate.getName();
            string candidateTypeName = candidate.getSchemaTypeName();
            int minOccurs = candidate.getMinOccurs();
            int maxOccurs = candidate.getMaxOccurs();
            int numChildren = this.numChildren(candidateName, candidateTypeName);
            if (numChildren < minOccurs || numChildren > maxOccurs) {
                mandatoriesHaveValues = false;
            }
        }
    }

    // Any missing mandatory attribute or child count outside its candidate's min..max range makes
    // the element INVALID at once, without looking at values or child statuses.
    if (!mandatoriesHaveValues) {
      newValue = Status.INVALID;
    }
    else {
      // Obtain status values for attributes and add them to arrays for later analysis.
      Status attrStatus = Status.VALID;
      int numInvalid        = 0;
      int numMissingMandRs  = 0;
      int numValid          = 0;
      int numMissingOptions = 0;

      // numItems counts the attributes plus one if a value is allowed; it is the denominator for
      // the "all missing optionals" test below.
      int numItems = this.numAttributes();
      // value
      if (elementInfo.isValueAllowed()) {
        numItems += 1;
        if (elementInfo.isValidValue(this.getValue())) {
          numValid += 1;
        }
        else {
          // The value failed validation; an empty element counts as missing (mandatory or optional
          // by isValueRequired), while a non-empty one counts as invalid.
          if (this.isEmpty()) {
            if (isValueRequired()) {
              numMissingMandRs += 1;
            }
            else {
              numMissingOptions += 1;
            }
          }
          else {
            numInvalid += 1;
          }
        }
      }
      // attributes
      Iterator attrList = this.getAttributes().iterator();
      while (attrList.hasNext()) {
        Attribute attr = (Attribute) attrList.next();
        Status attributeStatus = null;
        // With recurseChildren each attribute is re-validated; otherwise its stored status is
        // trusted, so it must already be current.
        if (recurseChildren) {
          attributeStatus = attr.updateStatus();
        } else {
          attributeStatus = attr.getStatus();
        }
        if (attributeStatus.equals(Status.VALID)) {
          numValid += 1;
        }
        else if (attributeStatus.equals(Status.INVALID)) {
          numInvalid += 1;
        }
        else if (attributeStatus.equals(Status.UNSPECIFIED)) {
          if (attr.isMandatory()) {
            numMissingMandRs += 1;
          }
          else {
            numMissingOptions += 1;
          }
        }
      } // while attrList

      // analyze attribute status
      if (numInvalid > 0) {
        attrStatus = Status.INVALID;
      }
      else if (numMissingMandRs > 0) {
        attrStatus = Status.UNSPECIFIED;
      }
      else if (numValid > 0 || numItems == 0) {
        attrStatus = Status.VALID;
      }
      else if (numMissingOptions == numItems) {
        attrStatus = Status.UNSPECIFIED;
      }
      else {
        attrStatus = Status.INVALID;
      }


      // Obtain child element status values and add them to arrays for later analysis.
      Status childStatus = Status.VALID;
      int numInvalidChildren        = 0;
      int numMissingMandChildren    = 0;
      int numValidChildren          = 0;
      int numMissingOptionsChildren = 0;

      int numChildren = this.numChildren();
      Iterator childList = this.getChildren().iterator();
      while (childList.hasNext()) {
	Element child = (Element) childList.next();
        Status childElementStatus;
        if (recurseChildren) {
          // Children recurse downward only; passing recurseParent false keeps a child from
          // triggering this element's update again mid-loop.
          childElementStatus = child.updateStatus(true, false);
        }else {
          childElementStatus = child.getStatus();
        }
	if (childElementStatus.equals(Status.VALID)) {
	  numValidChildren += 1;
	}
	else if (childElementStatus.equals(Status.INVALID)) {
	  numInvalidChildren += 1;
	}
	else if (childElementStatus.equals(Status.UNSPECIFIED)) {
	  if (child.isMandatory()) {
	    numMissingMandChildren += 1;
	  }
	  else {
	    numMissingOptionsChildren += 1;
	  }
	}
      } // end while childList

      // analyze child status
      if (numInvalidChildren > 0) {
	childStatus = Status.INVALID;
      }
      else if (numMissingMandChildren > 0) {
	childStatus = Status.UNSPECIFIED;
      }
      else if (numValidChildren > 0 || numChildren == 0) {
	childStatus = Status.VALID;
      }
      else if (numMissingOptionsChildren == numChildren) {
	childStatus = Status.UNSPECIFIED;
      }
      else {
	childStatus = Status.INVALID;
      }

      // merge attr and child status together to obtain new status.
      if (childStatus.equals(Status.INVALID) || attrStatus.equals(Status.INVALID)) {
	newValue = Status.INVALID;
      }
      else if (attrStatus.equals(Status.VALID)) {
        newValue = Status.VALID;
      }
      else {
	// An UNSPECIFIED attribute state is tolerated only on a non-mandatory element; on a mandatory
	// one it counts as INVALID.
	if (!this.isMandatory()) {
	  newValue = Status.UNSPECIFIED;
	}
	else {
	  newValue = Status.INVALID;
	}
      }
    }

    // Set the status of this element, recursively setting ancestor status if need be.
    if (!oldValue.equals(newValue)) {
      this.setStatus(newValue);
      if (recurseParent) {
        Element parent = (Element) this.getParent();
        if (parent != null) {
    	  parent.updateStatus(false, true);
        }
      }
    }
    return newValue;
  }

  /**
   * Re-evaluates this element's status without recursing into its children and
   * propagates a changed status up to its ancestors.
   * @see com.selrorex.common.metadata.Item#updateStatus()
   * @see #isValid
   * @see #getStatus
   * @see #setStatus
   * @see com.selrorex.common.metadata.Status
   */
  public virtual void updateStatus () {
    // Uses the stored child statuses and pushes any change up to the ancestors.
    this.updateStatus(false, true);
  }

  /**
   * Initialize the status.  Simply call updateStatus recursing children, w/o regard to recursing parent.
   */
  public void initStatus () {
    // A full downward re-evaluation that does not touch ancestors; used once a newly built subtree
    // is attached.
    updateStatus(true, false);
  }

  /**
   * Constructor used by the Parser.
   * @param name the local name of the element
   * @param elementInfo the new element information instance
   */
  public Element (string name, ElementInfo elementInfo) : this(name) {
    this.setElementInfo(elementInfo);
  }

  /**
   * For the particular element that is specified, return its index in the
   * receiving class. On error return -1.
   * @param child The element whose index we are looking for.
   */
  public virtual int getChildIndex (Element child) {
    int childIndex = -1;

    if(child != null)
    {
        // Matching is by reference, not equality, so an equal but distinct element gives -1.
        Iterator childList = getChildren().iterator();
        int index = 0;
        while (childList.hasNext()) {
          Element childCheck = (Element) childList.next();
          if( (object) childCheck == (object) child )
          {
              childIndex = index;
              break;
          }
          index++;
        }
    }

    return childIndex;
  }

  /**
   * Create a child with the given name and schema type and insert it among this
   * receiver's children in the order given by the metadata, provided that
   * isChildAllowed(...) permits it.  If it does not, this method throws an exception.
   * @param name The local name of the child.
   * @param schemaTypeName The symbolic schema name of the child.
   * @param includeOptional Should optional descendants be built as well?
   * @return Element The child element that was created.
   */
  public virtual Element createChild (string name, string schemaTypeName, bool includeOptional) {
    return createChild(name, schemaTypeName, includeOptional, false);
  }


    public virtual Element createChild (string name, string schemaTypeName, bool includeOptional, bool includeHidden) {
    // Throws rather than returning null when the name/type is not a candidate, is hidden while
    // hidden ones are excluded, or is already at maxOccurs.
    if (!this.isChildAllowed(name, schemaTypeName, includeHidden)) {
      throw new MetadataSchemaConflictException("'" + name + "'" + " of schema type '" + schemaTypeName + "'" + " may not be added as a child of '" + this.getFullPathName() + "'");
    }
    string parentPath = this.getFullPathName();
    SchemaInfo si = elementInfo.getSchemaInfo();
    ParseInfo parseInfo = new ParseInfo();
    parseInfo.setAddOptionals(includeOptional);
    parseInfo.setAddHiddens(includeHidden);
    // The subtree is built from the schema under this element's full path, so optional and hidden
    // descendants follow the ParseInfo flags.
    Element child = Parse.buildTree(si, parentPath, name, schemaTypeName, parseInfo, "");

    List list = this.getChildren();
    if (list.isEmpty()) {
      this.addContent(child);
    }
    else {
      // Children are kept in the order of the candidate list: the new child goes before the first
      // existing child whose candidate index is greater. Example: candidates [A,B,C], children
      // [A,C], inserting B puts it at index 1.
      Vector candidates = elementInfo.getChildCandidates();
      // indexOfCandidate returns 0 both for the first candidate and for an unknown one, so an
      // unmatched name sorts as if it were first.
      int parentIndex = this.indexOfCandidate(candidates, name, schemaTypeName);
      int i;
      for (i = 0; i < list.size(); i += 1) {
	Element candidateChild =  (Element) list.get(i);
	int candidateChildIndex = this.indexOfCandidate(candidates, candidateChild.getName(), candidateChild.getSchemaTypeName());
	if (candidateChildIndex > parentIndex) {
	  break;
	}
      }
      // If no later-ranked child is found, i equals size() and the child is appended.
      list.add(i, child);
    }
    // The path is set after insertion because initPath reads getParent(); then the subtree's
    // status is built and this element re-evaluated, which may propagate upward.
    child.initPath();
    child.initStatus();
    this.updateStatus();

    return child;
  }

  /**
   * Re-order this element's children according to the metadata.  This could be
   * less expensive but I don't now what that would require.
   */
  public virtual void sortChildren () {
    List children = this.getChildren();
    int nItems = children.size();
    // With zero or one child the order is already fixed.
    if (nItems > 1) {
      // The children are sorted by schema order, then each is detached before setChildren, since
      // JDOM will not add an element that still has a parent.
      object[] orgd = Helper.sortElements(children, new ElementComparator(elementInfo));
      List sorted = new ArrayList();
      for (int i = 0; i < orgd.Length ; i += 1) {
	sorted.add(orgd[i]);
	Element temp = (Element) orgd[i];
	temp.detach();
      }
      this.setChildren(sorted);
    } // end if nItems greater than 1
  }

  /**
   * Setter for the <code>status</code> field.
   * @param status the new status of this item.
   * @see com.selrorex.common.metadata.Status
   * @see #isValid
   * @see #getStatus
   * @see #updateStatus
   */
  public virtual void setStatus (Status status) {
    this.status = status;
  }

  /**
   * Setter for the <code>path</code> field.
   * @param path the new path of this element.
   */
  public virtual void setPath (string path) {
    this.path = path;
  }

  /**
   * Convenience overload that excludes hidden candidates.
   * @param name the name of the candidate element to test for.
   * @param type the type name of the candidate element to test for.
   */
  public virtual bool isChildAllowed (string name, string type) {
    return this.isChildAllowed(name, type, false);
  }

  /**
   * General test which allows insertion of a child if the following conditions
   * are met:
   * 1. A child candidate with the given name and type exists in the metadata,
   * 2. The candidate is not hidden, unless hidden candidates are included,
   * 3. The insertion does not exceed the max occurs value.
   * @param name the name of the candidate element to test for.
   * @param type the type name of the candidate element to test for.
   * @param includeHidden whether or not we want to include hidden elements.
   * @see com.selrorex.common.metadata.Item#isChildAllowed
   */
  public virtual bool isChildAllowed (string name, string type, bool includeHidden) {
    bool allowed = false;
    Vector childCandidates = elementInfo.getChildCandidates();
    if (childCandidates != null) {
      Enumeration candidates = childCandidates.elements();
      while (candidates.hasMoreElements()) {
	Candidate candidate = (Candidate) candidates.nextElement();
	// Hidden is judged per candidate relative to this element, not from this element's own info.
	if (!includeHidden && candidate.isHidden(this)) {
	  continue;
	}
	string candidateType = candidate.getSchemaTypeName();
	if (candidate.getName().Equals(name)) {
	  // Type match needs both null or both equal; a null type never matches a named type.
	  if ((candidateType == null && type == null) ||
	     (candidateType != null && type != null && candidateType.Equals(type))) {
	    int actual = this.numChildren(name, type);
	    if (actual < candidate.getMaxOccurs()) {
	      allowed = true;
	    }
	    // The search stops at the first candidate with this name and type, even if it is full, so
	    // a later duplicate candidate is never consulted.
	    break;
	  }
	}
      } // end while candidates
    }
    return allowed;
  }

  /**
   * This method actually does the work of initializing this element's
   * path from its parent's full path name.
   */
  public void initPath () {
    Element parentElement = (Element) this.getParent();
    if (parentElement != null) {
      path = parentElement.getFullPathName();
    }
    else {
      path = "";
    }
  }


  /**
   * Returns this element's elementInfo field.
   * @return this element's elementInfo field.
   */
  public virtual ElementInfo getElementInfo () {
    return elementInfo;
  }


  /**
   * Remove all attributes except those specified in the metadata, optionally recursing into children.
   */
  public virtual void pruneAttributes (bool recurse) {
    // The recursion prunes each child subtree depth-first after this element.
    Parse.pruneElementAttributes(this);
    if (recurse) {
      List children = this.getChildren();
      for (int i = 0; i < children.size(); i += 1) {
        Element child = (Element) children.get(i);
        child.pruneAttributes(recurse);
      }
    }
  }

  /**
   * Find out the index in the vector of Candidates where a Candidate for Element "name"
   * of SchemaType "schemaTypeName" lives.
   * @returns 0 if no Candidate exists in the Vector of Candidates.
   */
  private int indexOfCandidate (Vector candidates, string name, string schemaTypeName) {
    // A null candidate list or an unmatched name/type yields 0, the same as the first candidate.
    if (candidates == null) {
      return 0;
    }
    int nItems = candidates.size();
    for (int i = 0; i < nItems; i += 1) {
      Candidate c = (Candidate) candidates.elementAt(i);
      string candidateSchemaTypeName = c.getSchemaTypeName();
      if (c.getName().Equals(name) && Helper.equal(candidateSchemaTypeName, schemaTypeName)) {
	return i;
      }
    }
    return 0;
  }


  /**
   * create a child without regard to checks on the legal number of children.
   * @exception MetadataSchemaConflictException Indicates the child specified is not a legal child.
   */
  public virtual Element createChildAt (string name, string type, int index) {
    // No allowed check or cardinality check is made; the ElementInfo may be null if the schema has
    // no such path and type.
    ElementInfo childElementInfo = elementInfo.getSchemaInfo().getElementInfo(this.getFullPathName() + "/" + name, type);
    Element child = new com.selrorex.common.metadata.Element(name, childElementInfo);
    List children = this.getChildren();
    // On an empty list the index is ignored and the child goes at position 0.
    if (children.isEmpty()) {
      children.add(child);
    }
    else {
      children.add(index, child);
    }
    // Unlike createChild, no status is set here, so the child keeps the default INVALID until its
    // status is updated.
    child.initPath();
    return child;
  }

  /**
   * Setter for the <code>elementInfo</code> attribute.
   * @param elementInfo the new elementInfo value
   */
  public virtual void setElementInfo (ElementInfo elementInfo) {
    this.elementInfo = elementInfo;
  }

  public virtual void notifyAttributeModified(com.selrorex.common.metadata.Attribute attr) {
    // Any attribute change re-evaluates this element and, if its status changes, its ancestors.
    this.updateStatus();
  }

  /// <summary>
  /// Every new element starts INVALID with no ElementInfo and no cached path; ElementInfo must be
  /// set before most getters are called, since they dereference it.
  /// </summary>
  private void setDefaults () {
    elementInfo = null;
    path = null;
    mandatory = false;
    status = Status.INVALID;
  }
}
}
