using System;
using com.ms.vjsharp.lang;
using org.jdom;
using System.ComponentModel;

namespace com.selrorex.common.metadata
{
	/// <summary>
	/// Stores describing information for an element.
	/// The default xml data covers the following element attributes:
	/// valueRequired, minOccurs, maxOccurs, ordinal, unique, fixed,
	/// mandatoryPublic and initialValue.
	/// (from elementInfo.xsd schema)
	/// </summary>
	/// <remarks>
	/// <para>
	/// Stores describing information for an element.
	/// The default xml data covers the following element attributes:
	/// valueRequired, minOccurs, maxOccurs, ordinal, unique, fixed,
	/// mandatoryPublic and initialValue.
	/// (from elementInfo.xsd schema)
	/// </para>
	/// </remarks>
	[Serializable()]
	public partial class ElementInfo : System.ICloneable
	{
		//*********************************************************************
		// Constructors.
		//*********************************************************************
		
		public ElementInfo(System.String pathName, System.String schemaTypeName, SchemaInfo schemaInfo)
		{
			// Resets every field to its default before the arguments are applied, so fields not
			// set here keep the values InitBlock gives them.
			InitBlock();
			this.pathName = pathName;
			this.schemaTypeName = schemaTypeName;
			
			// The three lists start empty rather than null. An empty validValues list means any
			// value is allowed, while a null list makes isValueAllowed return false.
			validValues = new java.util.Vector();
			childCandidates = new java.util.Vector();
			attrInfo = new java.util.Vector();
			this.schemaInfo = schemaInfo;
		}
		
		/// <summary>
		/// Leaves validValues, childCandidates and attrInfo null. Callers such as copy must assign
		/// the lists before anything adds to them.
		/// </summary>
		public ElementInfo()
		{
			InitBlock();
		}
		//*********************************************************************
		// methods.
		//*********************************************************************
		
		/// <summary>
		/// Sets the xpath name for this element.
		/// </summary>
		/// <remarks>
		/// Sets the xpath name for this element.
		/// </remarks>
		/// <param name="pathName">
		/// xpath to element.
		/// </param>
		public virtual void  setPathName(System.String pathName)
		{
			this.pathName = pathName;
		}
		
		/// <summary>
		/// Sets the schemaType name for this element (from schema).
		/// </summary>
		/// <remarks>
		/// Sets the schemaType name for this element (from schema).
		/// </remarks>
		/// <param name="type">
		/// schemaType name for this element (from schema).
		/// </param>
		public virtual void  setSchemaTypeName(System.String type)
		{
			this.schemaTypeName = type;
		}
		
		/// <summary>
		/// Gets the schemaType name for this element (from schema).
		/// </summary>
		/// <remarks>
		/// Gets the schemaType name for this element (from schema).
		/// </remarks>
		/// <returns>
		/// the schemaType name for this element (from schema).
		/// </returns>
		public virtual System.String getSchemaTypeName()
		{
			return schemaTypeName;
		}
		
		/// <summary>
		/// Sets element type.
		/// </summary>
		/// <remarks>
		/// Sets element type.
		/// </remarks>
		/// <param name="type">
		/// element type
		/// </param>
		public virtual void  setType(System.String type)
		{
			this.type = type;
		}
		
		/// <summary>
		/// Sets the mandatory public attribute value.
		/// </summary>
		/// <remarks>
		/// Sets the mandatory public attribute value.
		/// </remarks>
		/// <param name="value">
		/// mandatory public attribute value.
		/// </param>
		public virtual void  setMandatoryPublic(System.Boolean value)
		{
			mandatoryPublic = value;
		}
		
		/// <summary>
		/// Tests if mandatory public attribute is true.
		/// </summary>
		/// <remarks>
		/// Tests if mandatory public attribute is true.
		/// </remarks>
		/// <returns>
		/// True if mandatory public attribute is true.
		/// </returns>
		public virtual System.Boolean isMandatoryPublic()
		{
			return mandatoryPublic;
		}
		
		/// <summary>
		/// Gets the element type.
		/// </summary>
		/// <remarks>
		/// Gets the element type.
		/// </remarks>
		/// <returns>
		/// The element type.
		/// </returns>
		public virtual System.String getType()
		{
			return type;
		}
		
		/// <summary>
		/// Sets valid values for this element.
		/// Results are unpredictable when values are not a vector containing Strings.
		/// </summary>
		/// <remarks>
		/// Sets valid values for this element.
		/// Results are unpredictable when values are not a vector containing Strings.
		/// </remarks>
		/// <param name="values">
		/// List of valid values.
		/// </param>
		public virtual void  setValidValues(java.util.Vector values)
		{
			// The vector is stored as given, not copied, so later changes the caller makes to it
			// also change this element's rules. Passing null makes isValueAllowed false.
			validValues = values;
		}
		
		/// <summary>
		/// Sets the valueRequired attribute.
		/// </summary>
		/// <remarks>
		/// Sets the valueRequired attribute.
		/// </remarks>
		/// <param name="value">
		/// valueRequired attribute.
		/// </param>
		public virtual void  setValueRequired(System.Boolean value)
		{
			valueRequired = value;
		}
		
		/// <summary>
		/// Gets the valid values for this element,  if any,.
		/// Note that the elements of this data structure are all Strings.
		/// <param>
		/// <tag>
		/// Returns Vector List of valid Strings or null if unrestricted.
		/// </tag>
		/// </param>
		/// </summary>
		/// <remarks>
		/// Gets the valid values for this element,  if any,.
		/// Note that the elements of this data structure are all Strings.
		/// <param>
		/// <tag>
		/// Returns Vector List of valid Strings or null if unrestricted.
		/// </tag>
		/// </param>
		/// </remarks>
		/// <returns>
		/// List of valid Strings or null if unrestricted.
		/// </returns>
		public virtual java.util.Vector getValidValues()
		{
			// Returns the stored vector itself, so changes made through it act directly on
			// isValidValue.
			return validValues;
		}
		
		/// <summary>
		/// Gets the minOccurs value of this element.
		/// </summary>
		/// <remarks>
		/// Gets the minOccurs value of this element.
		/// </remarks>
		/// <returns>
		/// minOccurs value
		/// </returns>
		public virtual int getMinOccurs()
		{
			return minOccurs;
		}
		
		/// <summary>
		/// Gets the maxOccurs value of this element.
		/// </summary>
		/// <remarks>
		/// Gets the maxOccurs value of this element.
		/// </remarks>
		/// <returns>
		/// maxOccurs value
		/// </returns>
		public virtual int getMaxOccurs()
		{
			return maxOccurs;
		}
		
		/// <summary>
		/// Gets the valueRequired attribute.
		/// </summary>
		/// <remarks>
		/// Gets the valueRequired attribute.
		/// </remarks>
		/// <returns>
		/// valueRequired attribute.
		/// </returns>
		public virtual System.Boolean isValueRequired()
		{
			return valueRequired;
		}
		
		/// <summary>
		/// Gets the ordinal value of this element.
		/// </summary>
		/// <remarks>
		/// Gets the ordinal value of this element.
		/// </remarks>
		/// <returns>
		/// ordinal value
		/// </returns>
		public virtual System.Boolean isOrdinal()
		{
			return ordinal;
		}
		
		/// <summary>
		/// Tests if maxOccurs &gt; 1, which indicates that this element has aggregation
		/// relationships.
		/// </summary>
		/// <remarks>
		/// Tests if maxOccurs &gt; 1, which indicates that this element has aggregation
		/// relationships.
		/// </remarks>
		/// <returns>
		/// True if maxOccurs &gt; 1.
		/// </returns>
		public virtual System.Boolean isAggregation()
		{
			// With the default maxOccurs of 0, or with 1, the element is not an aggregation. For
			// example, maxOccurs 5 gives true and maxOccurs 1 gives false.
			return maxOccurs > 1;
		}
		
		/// <summary>
		/// Tests to see if a value is valid for the element this ElementInfo describes.
		/// The passed in value will be tested against all applicable rules: Fixed,
		/// restricted by a list, etc.
		/// </summary>
		/// <remarks>
		/// Tests to see if a value is valid for the element this ElementInfo describes.
		/// The passed in value will be tested against all applicable rules: Fixed,
		/// restricted by a list, etc.
		/// </remarks>
		/// <param name="value">
		/// The value to test.
		/// </param>
		/// <returns>
		/// True if value is valid
		/// </returns>
		public virtual System.Boolean isValidValue(System.String value)
		{
			// The branches are tested in order and only the first one that matches decides the
			// result. For example, a value found in validValues is accepted without the maxLength
			// or type checks.
			System.Boolean isValid = true;
			
			// This is only the constant true. The fixed branch below therefore runs exactly when
			// @fixed is true.
			System.Boolean unrestricted = true;
			
			// With a null validValues list, the only rule left is that the value is non-null. Even
			// an empty string passes here.
			if (!isValueAllowed())
			{
				isValid = ((value == null)?false:true);
			}
			else if (isValueRequired() && (value == null || value.Length == 0))
			{
				// An empty string counts as missing, just like null.
				isValid = false;
			}
			else if (@fixed == unrestricted)
			{
                // String equality in C# compares contents, so a fixed element accepts exactly its
                // initialValue. If initialValue is null, only a null value matches.
                isValid = value == initialValue;
			}
			
			else if (validValues != null && validValues.size() > 0)
			{
                // A non-empty list restricts the value to its entries. An empty list falls through
                // to the length and type checks.
                isValid = validValues.contains(value);
			}
			else if (maxLength > 0 && value != null && value.Length > maxLength)
			{
				// maxLength of 0 or less, including the default -1, means no limit on length.
				isValid = false;
			}
            else if (Helper.equal(getType(), "decimal"))
			{
				isValid = Parse.isValidDecimal(value);
			}
            else if (Helper.equal(getType(), "date"))
			{
				isValid = Parse.isValidDate(value);
			}
            else if (Helper.equal(getType(), "dateTime"))
			{
				isValid = Parse.isValidDateTime(value);
			}
			
			return isValid;
		}
		
		/// <summary>
		/// Tests if this element is allowed any value(s).
		/// 
		/// Elements, for example, DateTime elements might not have restrictions on
		/// the strings that represent these types, while a State element might only
		/// be valid for a certain list of values.
		/// </summary>
		/// <remarks>
		/// Tests if this element is allowed any value(s).
		/// 
		/// Elements, for example, DateTime elements might not have restrictions on
		/// the strings that represent these types, while a State element might only
		/// be valid for a certain list of values.
		/// </remarks>
		/// <returns>
		/// True if this element is allowed any value(s).
		/// </returns>
		public virtual System.Boolean isValueAllowed()
		{
			// The result depends only on whether the list is null. An empty list still counts as
			// allowing values.
			return validValues != null;
		}
		
		/// <summary>
		/// For debugging only.
		/// </summary>
		/// <remarks>
		/// For debugging only.
		/// </remarks>
		/// <returns>
		/// A fairly detailed display.
		/// </returns>
		public  override System.String ToString()
		{
			// Boolean.ToString gives "True" or "False", so ToLower is what makes the output read
			// like XML attribute values.
			System.String returnValue = "pathName=\"" + pathName + "\"" + ", schemaType=\"" + schemaTypeName + "\"" + ", type=\"" + type + "\"" + ", valueRequired=\"" + valueRequired.ToString().ToLower() + "\"" + ", minOccurs/maxOccurs=\"" + minOccurs + "/" + maxOccurs + "\"" + ", ordinal=\"" + ordinal.ToString().ToLower() + "\"" + ", unique=\"" + unique.ToString().ToLower() + "\"" + ", valueClassifier=\"" + valueClassifier + "\"" + ", validValues=" + validValues + "";
			
			return returnValue;
		}
		
		/// <summary>
		/// Adds a child candidate.
		/// </summary>
		/// <remarks>
		/// Adds a child candidate.
		/// </remarks>
		/// <param name="candidate">
		/// child candidate to add.
		/// </param>
		public virtual void  addChildCandidate(Candidate candidate)
		{
			childCandidates.addElement(candidate);
		}
		
		/// <summary>
		/// Adds a child candidate at a specific index.
		/// </summary>
		/// <remarks>
		/// Adds a child candidate at a specific index.
		/// </remarks>
		/// <param name="candidate">
		/// candidate to add.
		/// </param>
		/// <param name="index">
		/// index at which to add.
		/// </param>
		public virtual void  addChildCandidateAt(Candidate candidate, int index)
		{
			// index must lie between 0 and the current size inclusive, as Vector.insertElementAt
			// requires.
			childCandidates.insertElementAt(candidate, index);
		}
		
		/// <summary>
		/// Gets a list of child candidates.
		/// </summary>
		/// <remarks>
		/// Gets a list of child candidates.
		/// </remarks>
		/// <returns>
		/// a list of child candidates.
		/// </returns>
		public virtual java.util.Vector getChildCandidates()
		{
			return childCandidates;
		}
		
		/// <summary>
		/// Removes a child candidate.
		/// </summary>
		/// <remarks>
		/// Removes a child candidate.
		/// </remarks>
		/// <param name="candidate">
		/// child candidate to remove.
		/// </param>
		public virtual void  removeChildCandidate(Candidate candidate)
		{
            childCandidates.removeElement((candidate));
		}
		
		/// <summary>
		/// Gets a child candidate.
		/// </summary>
		/// <remarks>
		/// Gets a child candidate.
		/// </remarks>
		/// <param name="name">
		/// name of child candidate.
		/// </param>
		/// <param name="schemaTypeName">
		/// schemaType name of child candidate.
		/// </param>
		/// <returns>
		/// child candidate or <code>null</code> if not found.
		/// </returns>
		public virtual Candidate getChildCandidate(System.String name, System.String schemaTypeName)
		{
			// Returns the first candidate in list order that matches both name and schemaTypeName.
			// Name is compared with Equals, so a candidate whose name is null cannot be compared
			// this way.
			Candidate candidate = null;
			java.util.Enumeration vEnum = childCandidates.elements();
			// The loop stops as soon as a candidate is found, which keeps the earliest match when
			// duplicates exist.
			while (candidate == null && vEnum.hasMoreElements())
			{
                Candidate nextCandidate = (Candidate) vEnum.nextElement();
				if (nextCandidate.getName().Equals(name) && Helper.equal(nextCandidate.getSchemaTypeName(), schemaTypeName))
				{
					candidate = nextCandidate;
				}
			}
			return candidate;
		}
		
		/// <summary>
		/// Duplicates are not checked. A second entry with the same name and namespace is added but
		/// is never returned by getAttributeInfo, which stops at the first match.
		/// </summary>
		public virtual void  addAttributeInfo(AttributeInfo attrInfo)
		{
			this.attrInfo.addElement(attrInfo);
		}
		
		/// <summary>
		/// Gets the attribute(s) for the specified attribute name and namespace.
		/// </summary>
		/// <remarks>
		/// Gets the attribute(s) for the specified attribute name and namespace.
		/// </remarks>
		/// <param name="name">
		/// name of attribute(s).
		/// </param>
		/// <returns>
		/// the attribute(s) info.
		/// </returns>
		public virtual AttributeInfo getAttributeInfo(System.String name)
		{
			// Passes a null namespace, so this finds only attributes whose namespace compares
			// equal to null under Helper.equal.
			return getAttributeInfo(name, null);
		}
		
		/// <summary>
		/// Gets the attribute(s) for the specified attribute name and namespace.
		/// </summary>
		/// <remarks>
		/// Gets the attribute(s) for the specified attribute name and namespace.
		/// </remarks>
		/// <param name="name">
		/// name of attribute(s).
		/// </param>
		/// <param name="namespace">
		/// namespace of attribute(s).
		/// </param>
		/// <returns>
		/// the attribute(s) info.
		/// </returns>
		public virtual AttributeInfo getAttributeInfo(System.String name, Namespace @namespace)
		{
			// Returns the first match in insertion order, or null when there is none.
			java.util.Enumeration iter = this.attrInfo.elements();
			while (iter.hasMoreElements())
			{
				AttributeInfo attrInfo = (AttributeInfo) iter.nextElement();
				if (attrInfo.getName().Equals(name) && Helper.equal(@namespace, attrInfo.getNamespace()))
				{
					return attrInfo;
				}
			}
			return null;
		}
		
		/// <summary>
		/// No check is made that minOccurs is at most maxOccurs, and both values are stored exactly
		/// as given.
		/// </summary>
		public virtual void  setCardinality(int minOccurs, int maxOccurs)
		{
			this.minOccurs = minOccurs;
			this.maxOccurs = maxOccurs;
		}
		
		/// <summary>
		/// Sets the minOccurs value for this element.
		/// </summary>
		/// <remarks>
		/// Sets the minOccurs value for this element.
		/// </remarks>
		/// <param name="newMinOccurs">
		/// minOccurs value
		/// </param>
		public virtual void  setMinOccurs(int newMinOccurs)
		{
            this.minOccurs = newMinOccurs;
		}
		
		/// <summary>
		/// Sets the maxOccurs value for this element.
		/// </summary>
		/// <remarks>
		/// Sets the maxOccurs value for this element.
		/// </remarks>
		/// <param name="newMaxOccurs">
		/// maxOccurs value.
		/// </param>
		public virtual void  setMaxOccurs(int newMaxOccurs)
		{
			maxOccurs = newMaxOccurs;
		}
		
		public virtual void  setValueClassifier(ValueClassifier valueClassifier)
		{
			this.valueClassifier = valueClassifier;
		}
		
		/// <summary>
		/// Sets the ordinal value for this element.
		/// </summary>
		/// <remarks>
		/// Sets the ordinal value for this element.
		/// </remarks>
		/// <param name="value">
		/// ordinal value
		/// </param>
		public virtual void  setOrdinal(System.Boolean value)
		{
			ordinal = value;
		}
		
		/// <summary>
		/// The hidden flag is stored inverted in unique. Hiding an element clears unique, and
		/// showing it sets unique again.
		/// </summary>
		private void  setHidden()
		{
			unique = false;
		}
		
		private void  setNotHidden()
		{
			unique = true;
		}
		
		private System.Boolean getHidden()
		{
			// An XOR with true is a negation, so hidden is the opposite of unique. The default
			// unique of true therefore means not hidden.
			System.Boolean negate = true;
			return unique ^ negate;
		}
		
		/// <summary>
		/// Calling this also changes what ToString reports as unique, because both share the same
		/// field.
		/// </summary>
		public virtual void  setHidden(System.Boolean value)
		{
			if (value)
			{
				setHidden();
			}
			else
			{
				setNotHidden();
			}
		}
		
		public virtual System.Boolean isHidden()
		{
			return getHidden();
		}
		
		/// <summary>
		/// Gets the element's pathName.
		/// </summary>
		/// <remarks>
		/// Gets the element's pathName.
		/// </remarks>
		/// <returns>
		/// pathname of element.
		/// </returns>
		public virtual System.String getPathName()
		{
			return pathName;
		}
		
		/// <summary>
		/// Gets all attributes for this element.
		/// </summary>
		/// <remarks>
		/// Gets all attributes for this element.
		/// </remarks>
		/// <returns>
		/// list of all attributes for this element.
		/// </returns>
		public virtual java.util.Vector getAllAttributeInfo()
		{
			return attrInfo;
		}
		
		public virtual ValueClassifier getValueClassifier()
		{
			return valueClassifier;
		}
		
		/// <summary>
		/// Gets the help text for this element.
		/// </summary>
		/// <remarks>
		/// Gets the help text for this element.
		/// </remarks>
		/// <returns>
		/// The help text.
		/// </returns>
		public virtual System.String getHelpText()
		{
			return helpText;
		}
		
		public virtual System.Boolean isMultiLine()
		{
			return multiLine;
		}
		
		public virtual int getMaxLength()
		{
			return maxLength;
		}
		
		/// <summary>
		/// Sets the help text for this element.
		/// </summary>
		/// <remarks>
		/// Sets the help text for this element.
		/// </remarks>
		/// <param name="helpText">
		/// the help text.
		/// </param>
		public virtual void  setHelpText(System.String helpText)
		{
			// A null argument is stored as an empty string, so getHelpText never returns null
			// after this setter runs.
			if (helpText == null)
			{
				this.helpText = "";
			}
			else
			{
				this.helpText = helpText;
			}
		}
		
		public virtual void  setMultiLine(System.Boolean multiLine)
		{
			this.multiLine = multiLine;
		}
		
		public virtual void  setMaxLength(int maxLength)
		{
			this.maxLength = maxLength;
		}
		
		/// <summary>
		/// Gets the schemaInfo.
		/// </summary>
		/// <remarks>
		/// Gets the schemaInfo.
		/// </remarks>
		/// <returns>
		/// the schemaInfo.
		/// </returns>
		public virtual SchemaInfo getSchemaInfo()
		{
			return schemaInfo;
		}
		
		public virtual void  setSchemaInfo(SchemaInfo newSchemaInfo)
		{
			this.schemaInfo = newSchemaInfo;
		}
		
		/// <summary>
		/// display name of this element.
		/// </summary>
		/// <remarks>
		/// display name of this element.
		/// </remarks>
		/// <returns>
		/// display name of this element.
		/// </returns>
		public virtual System.String getDisplayName()
		{
			// Returns null when the display-name attribute has never been added.
			System.String displayName = null;
			
			// get display name for this element
			AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_DISPLAY_NAME_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
			if (attrInfo != null)
			{
				displayName = attrInfo.getInitialValue();
			}
			
			return displayName;
		}
		
		/// <summary>
		/// The isQueryable flag for this element.
		/// </summary>
		/// <remarks>
		/// The isQueryable flag for this element.
		/// </remarks>
		/// <returns>
		/// the isQueryable flag for this element.
		/// </returns>
		public virtual System.Boolean getQueryable()
		{
			// is queryable
			AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_QUERYABLE_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
			// A missing attribute, or any text other than "true" in any letter case, reads as not
			// queryable.
			if (attrInfo != null)
			{
				System.String queryable = attrInfo.getInitialValue();
				if (Helper.equal(queryable.ToLower(), "true"))
				{
					return true;
				}
			}
			
			// default to false
			return false;
		}
		
		/// <summary>
		/// The externalURI for this element.
		/// </summary>
		/// <remarks>
		/// The externalURI for this element.
		/// </remarks>
		/// <returns>
		/// the externalURI for this element.
		/// </returns>
		public virtual System.String getExternalURI()
		{
			// external URI
			System.String externalURI = null;
			AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_EXTERNAL_URI_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
			if (attrInfo != null)
			{
				externalURI = attrInfo.getInitialValue();
			}
			return externalURI;
		}
		
		/// <summary>
		/// The primary visible flag for this element.
		/// </summary>
		/// <remarks>
		/// The primary visible flag for this element.
		/// </remarks>
		/// <returns>
		/// the primary visible flag for this element.
		/// </returns>
		public virtual System.Boolean getPrimaryVisibility()
		{
			// primary visibility
			AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_PRIMARYVISIBILITY_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
			// Visibility is true unless the attribute holds "false" in any letter case. A missing
			// attribute or any other text reads as visible.
			if (attrInfo != null)
			{
				System.String primaryVisible = attrInfo.getInitialValue();
				if (Helper.equal(primaryVisible.ToLower(), "false"))
				{
					return false;
				}
			}
			
			// default to true
			return true;
		}
		
		/// <summary>
		/// Sets display name.
		/// </summary>
		/// <remarks>
		/// Sets display name.
		/// </remarks>
		/// <param name="displayName">
		/// display name.
		/// </param>
		public virtual void  setDisplayName(System.String displayName)
		{
			// A null or empty name is ignored, so this cannot clear a display name that was set
			// earlier.
			if (displayName != null && displayName.Length > 0)
			{
				// get display name for this element
				AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_DISPLAY_NAME_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
				if (attrInfo != null)
				{
					attrInfo.setInitialValue(displayName);
				}
				else
				{
					// The new hidden attribute lists its first value as the only valid value.
					// Updating it later through setInitialValue does not change that list.
					AttributeInfo attribInfo = new AttributeInfo(SchemaInfo.ELEMENT_DISPLAY_NAME_ATTRIBUTE, "string", Parse.LLI_INFO_NAMESPACE, false, displayName, true);
					attribInfo.addValidValue(displayName);
					attribInfo.setHidden(true);
					
					// add display name attribute to the attr info list for this element
					addAttributeInfo(attribInfo);
				}
			}
		}
		
		/// <summary>
		/// Sets external URI.
		/// </summary>
		/// <remarks>
		/// Sets external URI.
		/// </remarks>
		/// <param name="externalURI">
		/// external URI
		/// </param>
		public virtual void  setExternalURI(System.String externalURI)
		{
			// A null or empty URI is ignored and leaves any earlier URI in place.
			if (externalURI != null && externalURI.Length > 0)
			{
				// get external URI for this element
				AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_EXTERNAL_URI_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
				if (attrInfo != null)
				{
					attrInfo.setInitialValue(externalURI);
				}
				else
				{
					AttributeInfo attribInfo = new AttributeInfo(SchemaInfo.ELEMENT_EXTERNAL_URI_ATTRIBUTE, "string", Parse.LLI_INFO_NAMESPACE, false, externalURI, true);
					attribInfo.addValidValue(externalURI);
					attribInfo.setHidden(true);
					
					// add external URI attribute to the attr info list for this element
					addAttributeInfo(attribInfo);
				}
			}
		}
		
		/// <summary>
		/// Sets queryable flag.
		/// </summary>
		/// <remarks>
		/// Sets queryable flag.
		/// </remarks>
		/// <param name="queryable">
		/// queryable flag.
		/// </param>
		public virtual void  setQueryable(System.Boolean queryable)
		{
			// Unlike the display name and URI setters, this always writes a value, so false is
			// stored explicitly rather than left absent.
			System.String queryableStr;
			
			if (queryable)
			{
				queryableStr = "true";
			}
			else
			{
				queryableStr = "false";
			}
			
			// get queryable for this element
			AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_QUERYABLE_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
			if (attrInfo != null)
			{
				attrInfo.setInitialValue(queryableStr);
			}
			else
			{
				// The first call creates the hidden attribute and every later call updates it in
				// place, so there is at most one queryable attribute per element.
				AttributeInfo attribInfo = new AttributeInfo(SchemaInfo.ELEMENT_QUERYABLE_ATTRIBUTE, "boolean", Parse.LLI_INFO_NAMESPACE, false, queryableStr, true);
				attribInfo.addValidValue(queryableStr);
				attribInfo.setHidden(true);
				
				// add queryable attribute to the attr info list for this element
				addAttributeInfo(attribInfo);
			}
		}
		
		/// <summary>
		/// Sets primary visibility flag.
		/// </summary>
		/// <remarks>
		/// Sets primary visibility flag.
		/// </remarks>
		/// <param name="primaryVisibility">
		/// queryable flag.
		/// </param>
		public virtual void  setPrimaryVisibility(System.Boolean primaryVisibility)
		{
			System.String primaryVisibilityStr;
			
			if (primaryVisibility)
			{
				primaryVisibilityStr = "true";
			}
			else
			{
				primaryVisibilityStr = "false";
			}
			
			// get primary visibility for this element
			AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_PRIMARYVISIBILITY_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
			if (attrInfo != null)
			{
				attrInfo.setInitialValue(primaryVisibilityStr);
			}
			else
			{
				// The first call creates the hidden attribute and every later call updates it in
				// place. Its valid-value list holds only the first value written.
				AttributeInfo attribInfo = new AttributeInfo(SchemaInfo.ELEMENT_PRIMARYVISIBILITY_ATTRIBUTE, "boolean", Parse.LLI_INFO_NAMESPACE, false, primaryVisibilityStr, true);
				attribInfo.addValidValue(primaryVisibilityStr);
				attribInfo.setHidden(true);
				
				// add primary visibility attribute to the attr info list for this element
				addAttributeInfo(attribInfo);
			}
		}
		
		/// <summary>
		/// Sets isDirty flag.
		/// </summary>
		/// <remarks>
		/// Sets isDirty flag.
		/// </remarks>
		/// <param name="isDirty">
		/// isDirty flag.
		/// </param>
		public virtual void  setIsDirty(System.Boolean isDirty)
		{
			// java.lang.Boolean renders as lower-case "true" or "false", which matches the two
			// valid values added below and what getIsDirty parses.
			System.String dirtyStr = (new java.lang.Boolean(isDirty)).ToString();
			
			// get isDirty attribute for this element
			AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_IS_DIRTY_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
			if (attrInfo != null)
			{
				attrInfo.setInitialValue(dirtyStr);
			}
			else
			{
				// Both "true" and "false" are listed as valid here, so the flag can switch between
				// them later and still pass validation.
				AttributeInfo attribInfo = new AttributeInfo(SchemaInfo.ELEMENT_IS_DIRTY_ATTRIBUTE, "boolean", Parse.LLI_INFO_NAMESPACE, false, dirtyStr, false);
				attribInfo.addValidValue("true");
				attribInfo.addValidValue("false");
				attribInfo.setHidden(true);
				
				// add isDirty attribute to the attr info list for this element
				addAttributeInfo(attribInfo);
			}
		}
		
		/// <summary>
		/// The isDirty flag for this element.
		/// </summary>
		/// <remarks>
		/// The isDirty flag for this element.
		/// </remarks>
		/// <returns>
		/// the isDirty flag for this element.
		/// </returns>
		public virtual System.Boolean getIsDirty()
		{
			// is dirty
			AttributeInfo attrInfo = getAttributeInfo(SchemaInfo.ELEMENT_IS_DIRTY_ATTRIBUTE, Parse.LLI_INFO_NAMESPACE);
			if (attrInfo != null)
			{
				// java.lang.Boolean parses "true" in any letter case as true, and any other text,
				// including null, as false.
				return (new java.lang.Boolean(attrInfo.getInitialValue())).booleanValue();
			}
			// default to false
			setIsDirty(false);
			return false;
		}
		
        /// <summary>
        /// Gets copy of this object
        /// </summary>
        public virtual object MemberwiseClone()
        {
            // This hides object.MemberwiseClone and returns the deep copy from copy, not a shallow
            // field copy.
            return copy();
        }

        /// <summary>
        /// Gets copy of this object
        /// </summary>
        object System.ICloneable.Clone()
        {
            return MemberwiseClone();
        }

		/// <summary>
		/// Gets a copy of this object.
		/// </summary>
		/// <remarks>
		/// Gets a copy of this object.
		/// </remarks>
		/// <returns>
		/// a copy of this object.
		/// </returns>
		public virtual ElementInfo copy()
		{
			// The default constructor leaves the lists null. Every list is assigned below before
			// anything is added to it.
			ElementInfo newInfo = new ElementInfo();
			
			newInfo.valueRequired = valueRequired;
			newInfo.minOccurs = minOccurs;
			newInfo.maxOccurs = maxOccurs;
			newInfo.ordinal = ordinal;
			newInfo.unique = unique;
			newInfo.multiLine = multiLine;
			newInfo.@fixed = @fixed;
			newInfo.mandatoryPublic = mandatoryPublic;
			newInfo.maxLength = maxLength;
			newInfo.pathName = pathName;
			newInfo.schemaTypeName = schemaTypeName;
			newInfo.type = type;
			newInfo.initialValue = initialValue;
			newInfo.refPath = refPath;
			newInfo.helpText = helpText;
			
			// note that newInfo was just created. Therefore, new structures can be created without using sync
			newInfo.validValues = new java.util.Vector();
			if (validValues != null)
			{
				java.util.Enumeration child_iter = validValues.elements();
				while (child_iter.hasMoreElements())
				{
					// The cast requires every entry to be a String, and any other entry type
					// throws here.
					System.String validValue = (System.String) child_iter.nextElement();
					newInfo.validValues.addElement(validValue);
				}
			}
			
			// copy child candidates
			// note that newInfo was just created. Therefore, new structures can be created without using sync
			newInfo.childCandidates = new java.util.Vector();
			if (childCandidates != null)
			{
				java.util.Enumeration child_iter = childCandidates.elements();
				while (child_iter.hasMoreElements())
				{
					// Each candidate is copied through its own copy method, so edits to the copy's
					// children do not reach this element.
					Candidate nextChild = (Candidate) ((Candidate) child_iter.nextElement()).copy();
					newInfo.childCandidates.addElement(nextChild);
				}
			}
			
			// copy attribute info
			// note that newInfo was just created. Therefore, new structures can be created without using sync
			newInfo.attrInfo = new java.util.Vector();
			if (attrInfo != null)
			{
				java.util.Enumeration attr_iter = attrInfo.elements();
				while (attr_iter.hasMoreElements())
				{
					// Attribute infos are copied one by one. Hidden flags such as the display name
					// and isDirty are therefore independent in the copy.
					AttributeInfo nextAttr = ((AttributeInfo) attr_iter.nextElement()).copy();
					newInfo.attrInfo.addElement(nextAttr);
				}
			}
			
			// value classifier
			if (valueClassifier != null)
			{
				newInfo.valueClassifier = valueClassifier.copy();
			}
			else
			{
				newInfo.valueClassifier = null;
			}
			
			// copy schema info
			newInfo.schemaInfo = schemaInfo;

			// schemaInfo is the one reference shared between the original and the copy.
			return newInfo;
		}
		
		/// <summary>
		/// Sets all fields to their defaults.
		/// </summary>
		/// <remarks>
		/// Sets all fields to their defaults.
		/// </remarks>
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		private void  InitBlock()
		{
			// type starts as an empty string rather than null, so getType comparisons in
			// isValidValue see no type restriction by default.
			pathName = null;
			schemaTypeName = null;
			type = "";
			validValues = null;
			childCandidates = null;
			attrInfo = null;
			valueRequired = false;
			minOccurs = 0;
			maxOccurs = 0;
			valueClassifier = null;
			ordinal = false;
			// A unique value of true is the same state as hidden being false, so new elements
			// start visible.
			unique = true;
			multiLine = false;
			@fixed = false;
			mandatoryPublic = false;
			initialValue = null;
			// -1 means no length limit, because isValidValue checks length only when maxLength is
			// above 0.
			maxLength = - 1;
			refPath = null;
			helpText = "";
			schemaInfo = null;
		}
	}
}
