using System;
namespace com.selrorex.common
{
    /// <summary>
    /// A checked exception that carries an instance id and a class name alongside the message.
    /// </summary>
    public class LLNotFoundException : java.lang.Exception
    {
        /// <summary>
        /// Regular constructor
        /// </summary>
        public LLNotFoundException()
        {
            // 0 and an empty class name stand for "not given", so they cannot be told apart from a
            // real id of 0.
            mInstanceId = 0;
            mClassName = "";
        }// end LLNotFoundException


        /// <summary>
        /// Constructor when we have instance id and class name
        /// </summary>
        /// <param name="instance">instance id</param>
        /// <param name="className">class name</param>
        public LLNotFoundException(int instance, System.String className)
            : this("?", instance, className)
        {
        }// end LLNotFoundException


        /// <summary>
        /// message constructor
        /// </summary>
        /// <param name="inString">string to include in exception</param>
        public LLNotFoundException(System.String inString)
            : base(inString)
        {
            mInstanceId = 0;
            mClassName = "";
        }// end LLNotFoundException


        /// <summary>
        /// Constructor when we have instance id and class name
        /// </summary>
        /// <param name="libraryID">library id</param>
        /// <param name="instance">instance id</param>
        /// <param name="className">class name</param>
        public LLNotFoundException(System.String libraryID, int instance, System.String className)
            : base(libraryID + ":" + className + ":null:" + instance)
        {
            // The message was built in the base initializer as libraryID:className:null:instance,
            // e.g. ("?", 42, "Order") gives "?:Order:null:42". The two-argument constructor passes
            // "?" for libraryID.
            mInstanceId = instance;
            mClassName = className;
        }// end LLNotFoundException


        /// <summary>
        /// Getter for classname attribute
        /// </summary>
        /// <returns>string representing the class name</returns>
        public virtual System.String getClassName()
        {
            return mClassName;
        }// end getClassName


        /// <summary>
        /// Getter for instance id attribute
        /// </summary>
        /// <returns>int reprsenting the instance id</returns>
        public virtual int getInstanceId()
        {
            return mInstanceId;
        }// end getInstanceId


        /// <summary>
        /// Private variables
        /// </summary>
        private int mInstanceId = 0;
        private System.String mClassName = "";


        /// <summary>
        /// Copyright information
        /// </summary>
        public static System.String COPYRIGHT = com.ms.vjsharp.lang.StringImpl.valueOf((char)169) + " Example Software Inc. 1991-2003"
                                            + "\n" + "ALL RIGHTS RESERVED.";
    }// End LLNotFoundException
}
