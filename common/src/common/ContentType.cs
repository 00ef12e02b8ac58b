namespace com.selrorex.common
{
    /**
     * A <code>ContentType</code> is a utility class used to hold and convert MIME
     * Content-Type strings (IANA Content Types) used in DGM assets. More
     * information about Content-Types can be found at: <a
     * href="http://www.isi.edu/in-notes/iana/assignments/media-types/">
     * http://www.isi.edu/in-notes/iana/assignments/media-types/</a>.
     * 
     * @version 3.0
     */
    public class ContentType : java.io.Serializable
    {
        public static readonly string COPYRIGHT = "Copyright 2001 Example Software, Inc. All Rights Reserved.";

        public string iv_contentType;

        public virtual string getContentType()
        {
            return iv_contentType;
        }

        public virtual void setContentType(string contentType)
        {
            iv_contentType = contentType;
        }

        public ContentType(string contentType)
        {
            iv_contentType = contentType;
        }

        /**
         * A convenience constructor to create and initialize a ContentType object.
         * 
         * @param contentPrimaryType
         *            the content primary type
         * @param contentSubType
         *            the content subtype
         */
        public ContentType(string contentPrimaryType, string contentSubType)
        {
            // No validation; a null part becomes the text "null", e.g. ("text", null) gives
            // "text/null".
            iv_contentType = contentPrimaryType + "/" + contentSubType;
        }

        public ContentType()
        {
            iv_contentType = null;
        }

        /**
         * Override the default boolean equals() method. The base method compares as
         * primitive data types. We want this method to return true if the
         * iv_contentType strings are the same.
         * 
         * @param obj
         *            Object to compare to.
         * 
         * @returns boolean True if the objects contain the same iv_contentType.
         */
        public override bool Equals(object obj)
        {
            // Equality depends only on iv_contentType, compared exactly as given, so "Text/HTML"
            // and "text/html" are not equal.
            if (obj == null || !(obj is ContentType))
            {
                return false;
            }
            ContentType ct = (ContentType)obj;
            return Helper.equal(this.iv_contentType, ct.getContentType());
        }

        /**
         * Override the default GetHashCode() method. Objects that override the
         * Equals() method should also override the GetHashCode() method.
         */
        public override int GetHashCode()
        {
            // Returns 1 for a null type, so instances with a null type hash alike, in line with
            // Equals treating two nulls as equal.
            if (iv_contentType == null)
            {
                return 1;
            }
            else
            {
                return iv_contentType.GetHashCode();
            }
        }

        public override string ToString()
        {
            return iv_contentType;
        }

        public static readonly ContentType UNKNOWN = new ContentType(
                com.selrorex.common.CommonConstants.UNKNOWN_CONTENT_TYPE);
    }
}
