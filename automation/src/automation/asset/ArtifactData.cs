using System;
using java.io;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.io;
using com.ms.vjsharp.util;

using com.selrorex.common.logging;
using com.selrorex.external.assetsource;
using com.selrorex.external;

using System.ComponentModel;
using java.util;

namespace com.selrorex.automation.asset
{
	/// <summary>
	/// This class is meant to store artifact metadata and the inputstream which can be
	/// used to read the artifact data.
	/// 
	/// Contains methods to write an artifact data into a file.
	/// </summary>
	public class ArtifactData {

        [JavaFlags(24)]
        public static string COPYRIGHT ;

        /** Stores the name of the class, for logging. */
        [JavaFlags(26)]
        private static string thisClassName = "com.selrorex.automation.asset.ArtifactData";

        /** the logger. */
        private static Logger logger;

        /**
         * ID of the artifact
         */
        [JavaFlags(0)]
        public string iv_Id;

        /**
         * FileName. 
         */
        [JavaFlags(0)]
        public string iv_fileName;

        /**
         * creation date.
         */
        [JavaFlags(0)]
        public Date iv_creationDate;

        /**
         * last modified date.
         */
        [JavaFlags(0)]
        public Date iv_lastModifiedDate;

        /**
         * the java InputStream derived for the artifact.
         */
        [JavaFlags(0)]
        public ArtifactInputStream iv_is;
 
        /// <summary>
        /// File separator used when building the destination path.
        /// </summary>
        [JavaFlags(8)]
        public static string fs = java.lang.System.getProperty("file.separator");

        /**
         * is this ArtifactData a local representation
         */
        [JavaFlags(0)]
        public bool localArtifactData;

        /// <summary>
        /// Default constructor.
        /// </summary>
        [JavaFlags(4)]
        public  ArtifactData()
        {
            {
                // Leaves the object with no id, file name or stream; write(OutputStream) on such
                // an instance fails because there is no input stream.
                this.resetFields();
            }
            if(logger == null)
            {
                logger = Logger.getLogger("com.selrorex.automation.asset.ArtifactData");
            }
        }

        /// <summary>
        /// Creates a local representation of an artifact.
        /// </summary>
        /// <param name="artId">ID of the artifact</param>
        /// <param name="fileName">file name of the artifact</param>
        [JavaFlags(4)]
        public ArtifactData(String artId, String fileName)
        {
            {
                this.resetFields();
            }
            string methodName = "ArtifactData(String,String)";
            if(logger == null)
            {
                logger = Logger.getLogger("com.selrorex.automation.asset.ArtifactData");
            }
            // The entering and exiting trace lines are built only when FINER logging is on.
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("com.selrorex.automation.asset.ArtifactData", methodName);
            }
            iv_Id = artId;
            iv_fileName = fileName;
            // A local representation has no input stream, so it can describe the file but cannot
            // write its data.
            this.localArtifactData = true;
            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("com.selrorex.automation.asset.ArtifactData", methodName);
            }
        }

        /// <summary>
        /// Creates the artifact data from the artifact information and its input stream.
        /// </summary>
        /// <param name="artInfo">the artifact information</param>
        /// <param name="is">the stream to read the artifact data from</param>
        [JavaFlags(4)]
        public ArtifactData(ArtifactInfo artInfo, ArtifactInputStream @is)
        {
            {
                this.resetFields();
            }
            string methodName = "ArtifactData(String,String,Date,Date,ArtifactInputStream)";
            if(logger == null)
            {
                logger = Logger.getLogger("com.selrorex.automation.asset.ArtifactData");
            }
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("com.selrorex.automation.asset.ArtifactData", methodName);
            }

            iv_Id = artInfo.getArtifactId();
            iv_fileName = artInfo.getName();

            long creationTime = artInfo.getCreationTime();
            // A time of zero or less is treated as unknown, and the date is left null instead of
            // being set to the epoch.
            if(creationTime > 0)
            {
                iv_creationDate = new Date(creationTime);
            }

            long lastModifiedTime = artInfo.getLastModifiedTime();
            if(lastModifiedTime > 0)
            {
                iv_lastModifiedDate = new Date(lastModifiedTime);
            }

            iv_is = @is;
            // Data that comes from an artifact source, as opposed to a locally named file.
            this.localArtifactData = false;

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("com.selrorex.automation.asset.ArtifactData", methodName);
            }
        }

        /// <summary>
        /// Writes the artifact data into a file of the same name in the given folder.
        /// </summary>
        /// <param name="destinationDir">The destination folder</param>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void write(File destinationDir)
        {
            string methodName = "write(File)";
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("com.selrorex.automation.asset.ArtifactData", methodName);
            }

            // The file name comes from the artifact information, so it may contain separators or
            // "..", which could place the file outside the folder.
            File destinationFile = new File(destinationDir.getAbsolutePath() + 
                ArtifactData.fs + 
                this.getFileName());
            // Canonical paths are compared, so names such as "../x" or absolute paths are rejected
            // before any file is created.
            if(!isInsideFolder(destinationDir, destinationFile))
            {
                throw new IOException("Artifact file name does not resolve inside the destination folder: " + this.getFileName());
            }
            // Creates the file or truncates an existing one. If the write fails, close is never
            // reached and the stream stays open.
            FileOutputStream os = new FileOutputStream(destinationFile);
            this.write((OutputStream)os);
            os.close();

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("com.selrorex.automation.asset.ArtifactData", methodName);
            }
        }

        /// <summary>
        /// Writes the artifact data into the given file.
        /// </summary>
        /// <param name="destinationFileName">The destination file name</param>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void write(String destinationFileName)
        {
            string methodName = "write(String)";
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering("com.selrorex.automation.asset.ArtifactData", methodName);
            }

            File destinationFile = new File(destinationFileName);
            FileOutputStream os = new FileOutputStream(destinationFile);
            this.write((OutputStream)os);
            // Not closed when the write throws. The path is used as given, with no check of which
            // folder it lands in.
            os.close();

            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting("com.selrorex.automation.asset.ArtifactData", methodName);
            }
        }

        /// <summary>
        /// Writes the artifact data into the given stream; nothing is written if the artifact is not found.
        /// </summary>
        /// <param name="out">The OutputStream</param>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void write(OutputStream @out)
        {
            try
            {
                // The whole artifact is copied into the caller's stream; the caller keeps
                // ownership of the stream and must close it.
                iv_is.read(@out);
            }
            catch (NotFoundException)
            {
                // A missing artifact is silently ignored, so the destination file may be left
                // empty instead of an error being raised.
                return;
            }
        }

        public virtual string getArtifactId()
        {
            return iv_Id;
        }

        /// <summary>
        /// Checks whether the given file lies inside the given folder.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        private static bool isInsideFolder(File folder, File file)
        {
            // Both sides are canonical, so symbolic links and "." or ".." segments are resolved
            // before the paths are compared.
            string folderPath = folder.getCanonicalPath();
            File parent = file.getCanonicalFile().getParentFile();
            while(parent != null)
            {
                // Walks up from the file's parent directory, so a file in any subfolder of the
                // folder also counts as inside it.
                if(parent.getPath() == folderPath)
                {
                    return true;
                }
                parent = parent.getParentFile();
            }
            return false;
        }

        public virtual string getFileName()
        {
            return iv_fileName;
        }

        public virtual Date getCreationDate()
        {
            return iv_creationDate;
        }

        public virtual Date getLastModifiedDate()
        {
            return iv_lastModifiedDate;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private  void resetFields()
        {
            this.iv_Id = null;
            this.iv_fileName = null;
            this.iv_creationDate = null;
            this.iv_lastModifiedDate = null;
            this.iv_is = null;
            this.localArtifactData = false;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(32772)]
        public virtual Object MemberwiseClone()
        {
            // Same clone check as in Artifact: the Java clone rules are applied before the shallow
            // copy is made.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(32769)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
