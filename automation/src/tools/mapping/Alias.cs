namespace com.selrorex.tools.mapping
{
    /**
     * Class Alias.
     * 
     * @version $Revision$ $Date$
     */
    public class Alias : java.io.Serializable {

        //--------------------------/
        //- Constants               -/
        //--------------------------/

        public static string COPYRIGHT = "Copyright 1997-2004 Example Software Inc. www.vendor.example";

        /**
         * Field logger
         */
        private static com.selrorex.common.logging.Logger logger = null;

        //----------------------------/
        //- Public Static Final Data -/
        //----------------------------/

        /**
         * Field serialVersionUID
         */
        private const long serialVersionUID = 8314939129677659242L;

        /// <summary>
        /// Public fields back the getters and setters below; callers may use either, so both must
        /// keep the same meaning.
        /// </summary>
        public string iv_AssetName;

        public string iv_ICName;

        /// <summary>
        /// Not set by the constructor, so a new Alias has priority 0 until setPriority is called.
        /// </summary>
        public int iv_Priority;

        //-----------/
        //- Methods -/
        //-----------/

        /**
         * Constructor Alias
         * 
         * @param assetName
         * @param icName
         */
        public Alias(string assetName, string icName) {
            iv_AssetName = assetName;
            iv_ICName = icName;
        } //-- Alias(String, String)

        /**
         * Method getAssetName.
         * 
         * @return String
         */
        public virtual string getAssetName() {
            return iv_AssetName;
        } //-- java.lang.String getAssetName()

        /**
         * Method getICName.
         * 
         * @return String
         */
        public virtual string getICName() {
            return iv_ICName;
        } //-- java.lang.String getICName()

        /**
         * Method getPriority.
         * 
         * @return int
         */
        public virtual int getPriority() {
            return iv_Priority;
        } //-- int getPriority()

        /**
         * Method setIv_AssetName.
         * 
         * @param newAssetName
         */
        public virtual void setIv_AssetName(string newAssetName) {
            iv_AssetName = newAssetName;
        } //-- void setIv_AssetName(java.lang.String)

        /**
         * Method setIv_ICName.
         * 
         * @param newICName
         */
        public virtual void setIv_ICName(string newICName) {
            iv_ICName = newICName;
        } //-- void setIv_ICName(java.lang.String)

        /**
         * Method setPriority.
         * 
         * @param newPriority
         */
        public virtual void setPriority(int newPriority) {
            iv_Priority = newPriority;
        } //-- void setPriority(int)
    }
}
