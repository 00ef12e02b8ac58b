/*
 * Holds the registration data of one function as plain strings: its name, aliases, description,
 * signature and the name of the interface that implements it. The class is a serializable value
 * holder with getters and setters and no validation, so any field may be null or empty.
 */
namespace com.selrorex.common
{
    /**
     * This class represents the data of a registered function. This class includes
     * the name, alias(es) description, signature and class of method that implements
     * the function.
     * 
     * @version 3.0
     */
    public class Function : java.io.Serializable
    {

        // =================================================
        // DGM COPYRIGHT
        // =================================================
        public static readonly string COPYRIGHT = "Copyright 2001 Example Software, Inc. All Rights Reserved.";

        // =================================================
        // INSTANCE VARIABLES
        // =================================================
        public string iv_Aliases;
        public string iv_Description;
        public string iv_Name;
        public string iv_Signature;
        public string iv_InterfaceName;

        /// <summary>
        /// This is the fixed serialization version identifier, and changing it makes instances
        /// serialized earlier fail to deserialize.
        /// </summary>
        private const long serialVersionUID = 8259218660527225501L;

        // =================================================
        // CONSTRUCTORS
        // =================================================

        public Function(string name, string interfaceName, string description,
                string aliases, string signature)
        {
            // The constructor takes its parameters in the order name, interfaceName, description,
            // aliases, signature, which differs from the field order, so callers must match
            // arguments to these names by position.
            this.iv_Name = name;
            this.iv_Description = description;
            this.iv_Aliases = aliases;
            this.iv_Signature = signature;
            this.iv_InterfaceName = interfaceName;
        }

        // =================================================
        // METHODS
        // =================================================

        public virtual string getAliases()
        {
            return iv_Aliases;
        }

        public virtual string getDescription()
        {
            return iv_Description;
        }

        public virtual string getInterfaceName()
        {
            return iv_InterfaceName;
        }

        public virtual string getName()
        {
            return iv_Name;
        }

        public virtual string getSignature()
        {
            return iv_Signature;
        }

        /// <summary>
        /// Aliases are kept as one string, and nothing in this class splits or checks them.
        /// </summary>
        public virtual void setAliases(string newAliases)
        {
            iv_Aliases = newAliases;
        }

        public virtual void setDescription(string newDescription)
        {
            iv_Description = newDescription;
        }

        public virtual void setInterfaceName(string newInterfaceName)
        {
            iv_InterfaceName = newInterfaceName;
        }

        public virtual void setName(string newName)
        {
            iv_Name = newName;
        }

        public virtual void setSignature(string newSignature)
        {
            iv_Signature = newSignature;
        }

        public override string ToString()
        {
            // Starts with the default object text, which is the type's full name, then puts each
            // field on its own line. A null field prints as an empty string: for example, a
            // function named f with nothing else set yields the type name, then "Name: f", then
            // empty Signature, InterfaceName, Description and Aliases lines.
            return base.ToString() + "\nName: " + iv_Name + "\nSignature: "
                    + iv_Signature + "\nInterfaceName: " + iv_InterfaceName
                    + "\nDescription: " + iv_Description + "\nAliases: "
                    + iv_Aliases;
        }
    }
}
