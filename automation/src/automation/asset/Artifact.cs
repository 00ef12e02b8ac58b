using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.io;
using com.ms.vjsharp.util;


using com.selrorex.common.logging ;
using com.selrorex.common.metadata ;
using com.selrorex.common.metadata.asset ;

using java.lang;
using System.ComponentModel;
using java.net ;

namespace com.selrorex.automation.asset
{
    /// <summary>
    /// Artifact is an abstraction that represents an item that could be referred in an agreement.
    /// For instance, Caclulation Rules, Synonyms, Capture Properties forms Artifacts. These are represented
    /// as Artifacts in agreements. A particualr state of an instance of an Artifact can be
    /// captured in an agreement. MAI uses the following markers to capture this state  :<br>
    ///  Artifact Title\n 
    ///  Version Number\n  
    ///  Containment Mechanism \n 
    ///  value / reference \n
    /// </summary>
    public class Artifact
    {
        [JavaFlags(24)]
        public static  string COPYRIGHT;
	
        /// <summary>Stores the name of the class, for logging.</summary>
        [JavaFlags(26)]
        private static  string thisClassName = "com.selrorex.automation.asset.Artifact";

        /// <summary>Logical name of the artifact.</summary>
        private  string iv_name;

        /// <summary>
        /// Category of the artifact.
        /// </summary>
        private  string iv_category;

        /// <summary>Version Number of the artifact.</summary>
        private  string iv_version;
    
        /// <summary>Can hold the artifact itself or a reference of it.</summary>
        private  string iv_value;

        /// <summary>
        /// Unique ID of the Artifact, identifying it.
        /// </summary>
        private  string iv_id;

        /// <summary>
        /// indicates how artifact is used. i.e., by value, by reference or by desc.
        /// </summary>
        private  string iv_containment;

        /// <summary>
        /// the underlying metadata artifact that this class wraps.
        /// </summary>
        private com.selrorex.common.metadata.asset.Artifact iv_artifact;

        /// <summary>
        /// the common logger.
        /// </summary>
        private static Logger logger;

        [JavaFlags(8)]
        public static ArtifactID ArtifactIdConst;
        
        // The id the metadata gives the overview artifact (LL-overview), so getArtifact finds it.
        public static string OVERVIEW_ID = com.selrorex.common.metadata.asset.ArtifactID.LL_OVERVIEW_ID ;
        public static string MODEL_ID = "selrorex.iammi.model" ;
        public static string FUNCTIONS_ID = "selrorex.iammi.toplevelfunctions" ;
        public static string MAPPINGS_ID = "selrorex.iammi.mappings" ;
        public static string SYNONYMS_ID = "selrorex.iammi.synonyms" ;
        public static string CAPTURE_PROPERTIES_ID = "selrorex.iammi.captureProperties" ;
	
        /// <summary>Default Constructor.</summary>
        [JavaFlags(4)]
        public Artifact()
        {
            {
                // Clears every field before anything else runs, so an artifact built this way
                // starts with null name, id, version, value, containment and no wrapped metadata
                // artifact.
                this.resetFields();
            }

            // The logger is static and shared by all instances, so it is fetched only on the first
            // construction.
            if (logger==null)
            {
                 logger = Logger.getLogger("com.selrorex.automation.asset.Artifact");
            }
        }

        [JavaFlags(4)]
        public Artifact(com.selrorex.common.metadata.asset.Artifact artifact)
        {
            {
                resetFields();
            }

            if (logger==null)
            {
                 logger = Logger.getLogger("com.selrorex.automation.asset.Artifact");
            }

            // The wrapped metadata artifact must not be null; every line below dereferences it,
            // and so do all setters and getHelpText later.
            iv_artifact = artifact;
            iv_name = iv_artifact.getName();
            iv_category = iv_artifact.getCategory();
            // Id and containment are stored as their plain string values, so the isBy checks
            // compare strings rather than enum objects.
            iv_id = iv_artifact.getId().getValue();
            // The metadata reference becomes this artifact's value, whether it holds the content
            // itself or a link to it.
            iv_value = iv_artifact.getReference();
            iv_containment = iv_artifact.getContainment().getValue();
            iv_version = iv_artifact.getVersionInfo();
        }


        /// <summary>checks whether the artifact is included by description.</summary>
        public virtual bool isByDesc()
        {

            // Exact, case-sensitive comparison; a null or unknown containment makes all three isBy
            // checks return false.
            if ((StringImpl.equals(iv_containment, "by-description")))
            {
                return true;
            }
            return false;
        }

        /// <summary>checks whether the artifact is included by reference.</summary>
        public virtual bool isByRef()
        {

            if ((StringImpl.equals(iv_containment, "by-reference")))
            {
                return true;
            }
            return false;
        }
    
        /// <summary>checks whether the artifact is included by value.</summary>
        public virtual bool isByVal()
        {
            if ((StringImpl.equals(iv_containment, "by-value")))
            {
                return true;
            }
            return false;
        }
	
        /// <summary>Method used to retrieve the name attribute of the artifact.</summary>
        public virtual String getName()
        {
            return iv_name;
        }
	
        /// <summary>Method used to set the name attribute of the artifact.</summary>
        /// <exception cref="InvalidValueException">
        /// Thrown if the name is not allowed by the underlying artifact.
        /// </exception>
        [JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
        public virtual void  setName(String name)
        {
            String methodName = "setName";

            
            try
            {
                // The metadata artifact is updated before the local field, so if setName throws,
                // both keep the old name.
                iv_artifact.setName(name);
                iv_name = name;
            }
            catch (MetadataValueNotAllowedException nex)
            {
                throw new InvalidValueException(methodName, name, nex);
            }

            //log the new value.
            if (logger.isLoggable(Level.INFO))
            {
                // Logged only after a successful update; a rejected value is reported through the
                // exception instead.
                logger.info(methodName + "(" + name + ")");
            }
        }
	
        /// <summary>Method used to retrieve the category attribute of the artifact.</summary>
        public virtual String getCategory()
        {
            return iv_category;
        }
    
        /// <summary>Method used to retrieve the ID attribute of the artifact.</summary>
        public virtual String getId()
        {
            return iv_id;
        }
	
        /// <summary>Method used to set the id attribute of the artifact.</summary>
        /// <exception cref="InvalidValueException">
        /// Thrown if the id is not allowed by the underlying artifact.
        /// </exception>
        [JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
        public virtual void  setId(String id)
        {
            string methodName = "setId";

            try
            {
                // As in setName, the local id changes only when the metadata artifact accepts the
                // new ArtifactID.
                iv_artifact.setId(new ArtifactID(id));
                iv_id = id;
            }
            catch (MetadataValueNotAllowedException nex)
            {
                throw new InvalidValueException(methodName, id, nex);
            }

            //log the new value.
            if (logger.isLoggable(Level.INFO))
            {
                logger.info(methodName + "(" + id + ")");
            }
        }
	
        /// <summary>Method used to retrieve the version attribute of the artifact.</summary>
        public virtual String getVersion()
        {
            return iv_version;
        }
	
        /// <summary>Method used to set the version attribute of the artifact.</summary>
        /// <exception cref="InvalidValueException">
        /// Thrown if the version is not allowed by the underlying artifact.
        /// </exception>
        [JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
        public virtual void  setVersion(String version)
        {
            String methodName = "setVersion";

            try
            {
                // As in setName, the local version changes only when the metadata artifact accepts
                // it.
                iv_artifact.setVersionInfo(version);
                iv_version = version;
            }
            catch (MetadataValueNotAllowedException nex)
            {
                throw new InvalidValueException(methodName, version, nex);
            }

            //log the new value.
            if (logger.isLoggable(Level.INFO))
            {
                logger.info(methodName + "(" + version + ")");
            }
        }
	
        /// <summary>Method used to retrieve the help text of the artifact.</summary>
        public virtual String getHelpText()
        {
            // Help text is read from the metadata artifact on each call rather than cached, so it
            // is never out of step with it.
            return iv_artifact.getHelpText();
        }
	
        /// <summary>Method used to retrieve the value attribute of the artifact.</summary>
        public virtual String getVal()
        {
            return iv_value;
        }

        /// <summary>
        /// Method used to set the value attribute of the artifact.
        /// </summary>
        /// <exception cref="InvalidValueException">
        /// Thrown if the value is not allowed, or is not a correct URL when the artifact is included by reference.
        /// </exception>
        [JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
        public virtual void setVal(String value)
        {
            string methodName = "setVal";

            try 
            {
	            //reference check, if by reference.
	            if ( isByRef() ) {
                    // The URL is built only to check its syntax; a value such as "file:/tmp/x"
                    // passes, while "x" with no scheme throws MalformedURLException. Values of
                    // by-value and by-description artifacts are not checked.
                    URL reference = new URL(value);
	            }

                // Reached only when the URL check passed, so a malformed reference leaves both the
                // field and the metadata artifact unchanged.
                iv_artifact.setReference ( value );
                iv_value = value;
            }
            catch (MetadataValueNotAllowedException e) {
                throw new InvalidValueException(methodName, value, e);
            }
            catch (MalformedURLException e) {
                throw new InvalidValueException(methodName, value, e);
            }

            //log the new value.
            if (logger.isLoggable(Level.INFO))
            {
                logger.info(methodName + "(" + value + ")");
            }
        }
	
        /// <summary>converts to string, mainlyu for debugging.</summary>
        public override string ToString()
        {
            // 64 is only the starting capacity; the buffer grows when the fields are longer.
            // Category and containment are not included in the text.
            StringBuffer buf = new StringBuffer(64);
            buf.append("Artifact with name = '")
                .append(iv_name)
                .append("', version = '")
                .append(iv_version)
                .append("', id = '")
                .append(iv_id)
                .append("', value = '")
                .append(iv_value)
                .append("'");

            return buf.ToString();
        }


        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private  void resetFields()
        {
            this.iv_name = null;
            this.iv_category = null;
            this.iv_version = null;
            this.iv_value = null;
            this.iv_id = null;
            this.iv_containment = null;
            this.iv_artifact = null;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(32772)]
        public virtual Object MemberwiseClone()
        {
            // Runs the Java clone check first, so a CloneNotSupportedException can be thrown
            // before the shallow copy is made.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
