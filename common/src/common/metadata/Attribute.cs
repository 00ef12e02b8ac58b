using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;

namespace com.selrorex.common.metadata
{
    public partial class Attribute : org.jdom.Attribute, Item
    {
        public static String COPYRIGHT = "(c) Jalvator 2000-2003";

        private const long serialVersionUID = 8145466441585579262L;

        private Status status;

        public Attribute(String name, String value) : base(name, value)
        {
            // Fields are reset before init so status starts as INVALID until init recomputes it
            // from the metadata.
            this.initFields();
            // With no metadata, init builds a placeholder AttributeInfo, so attrInfo is never null
            // after construction.
            init(null);
        }

        public Attribute(String name, String value, org.jdom.Namespace ns) : base(name, value, ns)
        {
            this.initFields();
            init(null);
        }

        public Attribute(String name, String prefix, String uri, String value) : this(name, value, org.jdom.Namespace.getNamespace(prefix, uri))
        {
        }

        public Attribute(String name, String value, int type) : base(name, value, type)
        {
            this.initFields();
            init(null);
        }

        public Attribute(String name, String value, int type, org.jdom.Namespace @namespace) : base(name, value, type, @namespace)
        {
            this.initFields();
            init(null);
        }

        /// <summary>
        /// The namespace comes from the metadata; with null attrInfo the base receives a null
        /// namespace.
        /// </summary>
        public Attribute(String name, String value, AttributeInfo attrInfo) : base(name, value, attrInfo == null ? null : attrInfo.getNamespace())
        {
            this.initFields();

            // An initial value is applied only when no explicit value was given, so an explicit
            // empty string is kept.
            if (value == null && attrInfo != null && attrInfo.getInitialValue() != null)
            {
                // attrInfo is still null here, so setValue skips the status update and
                // notification; init recomputes the status right after.
                setValue(attrInfo.getInitialValue());
            }

            init(attrInfo);
        }

        /// <summary>
        /// Returns the value of the this attribute's type (as defined in the class AttributeType)
        /// </summary>
        public virtual String getType()
        {
            return attrInfo.getType();
        } //getType

        /// <summary>
        /// Returns the value of the isMandatory property
        /// </summary>
        public virtual Boolean isMandatory()
        {
            return attrInfo.isMandatory();
        } //isMandatory

        /// <summary>
        /// Returns the value of the isHidden property
        /// </summary>
        public virtual Boolean isHidden()
        {
            return attrInfo.isHidden();
        } //isHidden

        /// <summary>
        /// Returns true if this attribute has an empty (null or "") value.
        /// </summary>
        public virtual Boolean isEmpty()
        {
            String value = this.getValue();
            return ((value != null) && (value.Length > 0)) ? false : true;
        } //isEmpty

        /// <summary>
        /// Returns the value of the isValueRequired property
        /// </summary>
        public virtual Boolean isValueRequired()
        {
            return attrInfo.isValueRequired();
        } //isValueRequired

        /// <summary>
        /// Returns the value of the validValues property
        /// </summary>
        public virtual java.util.Vector getValidValues()
        {
            return attrInfo.getValidValues();
        } //getValidValues

        /// <summary>
        /// Returns the value of the defaultValue property
        /// </summary>
        public virtual String getInitialValue()
        {
            return attrInfo.getInitialValue();
        } //getInitialValue

        /// <summary>
        /// Sets the value of the value property, and related meta information, if the value is a valid one.
        /// A valid one is defined by the validValues property.
        /// </summary>
        /// 
        /// <exception cref="MetadataValueNotAllowedException">Thrown when an attempt was made to set a value that is not allowed, as defined by the vallidValues metadata.</exception>    
        public virtual void setValueWithValidation(String value)
        {
            //  set the value of the attribute data if it is a valid value
            if (!this.attrInfo.isValidValue(value))
            {
                // The message includes the parent element's path only when the attribute is
                // attached to an element.
                throw new MetadataValueNotAllowedException("'" + value + "' is not a valid value for attribute '" + (this.getParent() == null ? "" : ((Element)this.getParent()).getFullPathName() + "/") + "@" + this.getName() + "'");
            }

            // The old value is captured before the base call so the notification below fires only
            // on a real change.
            String oldValue = this.getValue();
            base.setValue(value);

            // Validity was already checked above, so the status is only VALID or UNSPECIFIED here,
            // never INVALID.
            if (isEmpty())
            { 
                this.status = Status.UNSPECIFIED; 
            }
            else
            {
                this.status = Status.VALID;
            }

            // Unlike setValue, notification here depends on a value change rather than a status
            // change; setting the same value twice neither notifies nor marks the document dirty.
            if (!Helper.equal(oldValue, value))
            {
                Element parent = (Element)(getParent());

                if (parent != null)
                {
                    parent.notifyAttributeModified(this);                
                }

                setDocumentDirty();
            }           
        } //setValueWithValidation

        /// <summary>
        /// Updates the status property value (i.e. valid or invalid) that is dependent on the value
        /// and metadata definition for this attribute.
        /// </summary>
        public virtual Status updateStatus()
        {
            // Emptiness takes priority over validity: a null or "" value is UNSPECIFIED even if
            // the metadata would reject it.
            if (isEmpty())
            {
                status = Status.UNSPECIFIED;
            }
            else if (attrInfo.isValidValue(this.value))
            {
                status = Status.VALID;
            }
            else
            {
                status = Status.INVALID;
            }

            return status;
        } //updateStatus

        public override org.jdom.Attribute setValue(String value)
        {
            base.setValue(value);

            // The old status is read after the base call, but the base call does not touch status,
            // so it still holds the status from before this call.
            Status oldStatus = this.getStatus();            
            // attrInfo is null while a constructor is still running, which skips status tracking
            // there.
            if (attrInfo != null)
            { 
                Status newStatus = updateStatus();                 
                
                //  notify element if attribute data changed status
                if (!oldStatus.equals(newStatus))
                {
                    Element parent = (Element)(getParent());

                    if (parent != null)
                    {
                        parent.notifyAttributeModified(this);                
                    }
                }
            }

            // The document is marked dirty on every call, even when the value is unchanged.
            setDocumentDirty();
        
            return this;
        }

        /// <summary>
        /// Same as setValue but never notifies the parent element, even if the status changes; the
        /// document is still marked dirty.
        /// </summary>
        public virtual void setValueNoNotification(String value)
        {                        
            base.setValue(value);                              
                        
            if (attrInfo != null)
            { 
                updateStatus(); 
            }

            setDocumentDirty();
        } //setValueNoNotification

        /// <summary>
        /// The dirty flag lives on the root element's ElementInfo; a detached attribute, an element
        /// outside a document, or a root without ElementInfo is silently ignored.
        /// </summary>
        public virtual void setDocumentDirty()
        {
            bool b = true;
            Element root;

            Element parent = (Element)this.getParent();
            
            if (parent != null)
            {
                org.jdom.Document doc = parent.getDocument();

                if (doc != null)
                {
                    // The root element must be this library's Element type; any other root fails
                    // on the cast.
                    root = (Element)doc.getRootElement();

                    ElementInfo eInfo = root.getElementInfo();

                    if (eInfo != null)
                    { 
                        eInfo.setIsDirty(b); 
                    }
                }
            }            
        } //setDocumentDirty

        /// <summary>
        /// Returns the value of the attribute value classifier property
        /// </summary>
        public virtual ValueClassifier getValueClassifier()
        {
            return this.attrInfo.getValueClassifier();
        } //getValueClassifier

        /// <summary>
        /// Returns the value of the isOrdinal property
        /// </summary>
        public virtual Boolean isOrdinal()
        {
            return this.attrInfo.isOrdinal();
        } //isOrdinal

        /// <summary>
        /// Returns true if this attribute is valid
        /// </summary>
        public virtual Boolean isValid()
        {
            return this.status.equals(Status.VALID);
        } //isValid

        /// <summary>
        /// Returns the value of the 'isUnique' property
        /// </summary>
        public virtual Boolean isUnique()
        {
            // Always true, regardless of the metadata.
            return true;
        } //isUnique

        /// <summary>
        /// Returns the value of the isMultiLine property
        /// </summary>
        public virtual Boolean isMultiLine()
        {
            return this.attrInfo.isMultiLine();
        } //isMultiLine

        /// <summary>
        /// Returns the value of the isFixed property
        /// </summary>
        public virtual Boolean isFixed()
        {
            return this.attrInfo.isFixed();
        } //isFixed

        /// <summary>
        /// Returns the value of the maxLength
        /// </summary>
        public virtual int getMaxLength()
        {
            return attrInfo.getMaxLength();
        } //getMaxLength

        /// <summary>
        /// Returns the attribute's help text
        /// </summary>
        public virtual String getHelpText()
        {
            return attrInfo.getHelpText();
        } //getHelpText

        /// <summary>
        /// Returns the schema type name of the AttributeInfo data that describes this attribute's metadata.
        /// </summary>
        public virtual String getSchemaTypeName()
        {
            return attrInfo.getSchemaTypeName();
        } //getSchemaTypeName

        /// <summary>
        /// Returns the current value of the Attribute's status property.
        /// Attribute status values are defined in the Status class.
        /// </summary>
        public virtual Status getStatus()
        {
            return status;
        } //getStatus

        public virtual void init(AttributeInfo attrInfo) 
        {
	    if (attrInfo == null)
	    {
            // The placeholder metadata reuses the attribute's name; every attrInfo getter relies
            // on this to avoid a null reference.
            this.attrInfo = new AttributeInfo(name, "", null, false, "", false);
	    }
	    else
	    {
            this.attrInfo = attrInfo;
	    }
	
	    // Status is recomputed against the new metadata, so a value set before init is classified
	    // here.
	    updateStatus();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void initFields()
        {
	    this.attrInfo = null;
	    this.status = Status.INVALID;
        }

        //***********************************
        /** Overriden methods */
        
        /** Prints the attribute info, the value, the status and whether the attribute is valid. */
        public override String ToString() {
            // Throws if attrInfo was cleared through setAttributeInfo(null).
            return attrInfo.ToString() + ", value=\"" + this.getValue() + "\", status=\"" + this.getStatus() + "\", valid=\"" + (this.isValid() ? "true" : "false") + "\"";
        }

        //***********************************
        /** Additional getter/setters */        

        public virtual void setMandatory(Boolean value)
        {
            attrInfo.setMandatory(value);
        }

        public virtual void setOrdinal(Boolean value)
        {
            attrInfo.setOrdinal(value);
        }

        /// <summary>
        /// Status is not recomputed here; call updateStatus afterwards. Passing null makes the
        /// metadata getters throw.
        /// </summary>
        public virtual void setAttributeInfo(AttributeInfo attrInfo) {
            this.attrInfo = attrInfo;
        }

        /** Returns the attribute's attrInfo. 
         *  Can return null if none was set. 
         */
        public virtual AttributeInfo getAttributeInfo() {
            return attrInfo;
        }

    } //Attribute
}  //com.selrorex.common.metadata
