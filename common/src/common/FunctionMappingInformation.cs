/*
 * Holds one mapping record that pairs a function on the IC side (interface, component, function)
 * with a function on the asset side (interface, function, signature). Alongside those it keeps a
 * DRM name and library, an integer affinity rating, free-text notes and two logic flags. Callers
 * either set all twelve values through the constructor or change them one at a time through the
 * setters; nothing is validated or derived. The class is marked Java-serializable, and ToString
 * dumps every field for diagnostics.
 */
namespace com.selrorex.common
{
    /// <summary>
    /// The class declares Serializable as its one Java interface, so the fixed serialVersionUID
    /// below must stay unchanged for streams written earlier to still deserialize.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
    public class FunctionMappingInformation : java.io.Serializable
    {
        /// <summary>
        /// Java flags 25 make this public static final on the Java side.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static string COPYRIGHT;

        /// <summary>
        /// Flag 4 makes these fields protected for Java callers, but C# declares them public, so C#
        /// code can read and write them directly without going through the setters.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_DRMName;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_ICInterfaceName;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_ICName;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_ICFunctionName;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_AssetFunctionName;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_AssetInterfaceName;

        /// <summary>
        /// No range is enforced; any int is stored as given, and the field defaults to 0 if never
        /// set.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        public int iv_AffinityRating;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_Notes;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_DRMLibraryName;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public bool iv_AdditionalLogic;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public bool iv_PartialLogic;

        [com.ms.vjsharp.cor.JavaFlags(4)]
        public string iv_AssetSignature;

        private const long serialVersionUID = 3446756316477299012L;

        /// <summary>
        /// The parameter order differs from the field order: the signature comes seventh and the
        /// library name comes last. Because most parameters are strings, swapped arguments compile
        /// without error. Any string may be null.
        /// </summary>
        public FunctionMappingInformation(string dRMName, string icInterfaceName, string icName, string icFunctionName, string assetFunctionName, string assetInterfaceName, string assetFunctionSignature, int affinityRating, string notes, bool additionalLogic, bool partialLogic, string drmLibraryName)
        {
            iv_DRMName = dRMName;
            iv_ICInterfaceName = icInterfaceName;
            iv_ICName = icName;
            iv_ICFunctionName = icFunctionName;
            iv_AssetFunctionName = assetFunctionName;
            iv_AssetInterfaceName = assetInterfaceName;
            iv_AssetSignature = assetFunctionSignature;
            iv_AffinityRating = affinityRating;
            iv_Notes = notes;
            iv_AdditionalLogic = additionalLogic;
            iv_PartialLogic = partialLogic;
            iv_DRMLibraryName = drmLibraryName;
        }

        /// <summary>
        /// Each getter returns its field as stored and each setter overwrites it, with no checks or
        /// copying; all are virtual, so subclasses may override them.
        /// </summary>
        public virtual int getAffinityRating()
        {
            return iv_AffinityRating;
        }

        public virtual string getAssetFunctionName()
        {
            return iv_AssetFunctionName;
        }

        public virtual string getAssetInterfaceName()
        {
            return iv_AssetInterfaceName;
        }

        public virtual string getAssetSignature()
        {
            return iv_AssetSignature;
        }

        public virtual string getDRMLibraryName()
        {
            return iv_DRMLibraryName;
        }

        public virtual string getDRMName()
        {
            return iv_DRMName;
        }

        public virtual string getICFunctionName()
        {
            return iv_ICFunctionName;
        }

        public virtual string getICInterfaceName()
        {
            return iv_ICInterfaceName;
        }

        public virtual string getICName()
        {
            return iv_ICName;
        }

        public virtual string getNotes()
        {
            return iv_Notes;
        }

        public virtual bool isAdditionalLogic()
        {
            return iv_AdditionalLogic;
        }

        public virtual bool isPartialLogic()
        {
            return iv_PartialLogic;
        }

        public virtual void setAdditionalLogic(bool newAdditionalLogic)
        {
            iv_AdditionalLogic = newAdditionalLogic;
        }

        public virtual void setAffinityRating(int newAffinityRating)
        {
            iv_AffinityRating = newAffinityRating;
        }

        public virtual void setAssetFunctionName(string newAssetFunctionName)
        {
            iv_AssetFunctionName = newAssetFunctionName;
        }

        public virtual void setAssetInterfaceName(string newAssetInterfaceName)
        {
            iv_AssetInterfaceName = newAssetInterfaceName;
        }

        public virtual void setAssetSignature(string newAssetSignature)
        {
            iv_AssetSignature = newAssetSignature;
        }

        public virtual void setDRMLibraryName(string newDRMLibraryName)
        {
            iv_DRMLibraryName = newDRMLibraryName;
        }

        public virtual void setDRMName(string newDRMName)
        {
            iv_DRMName = newDRMName;
        }

        public virtual void setICFunctionName(string newICFunctionName)
        {
            iv_ICFunctionName = newICFunctionName;
        }

        public virtual void setICInterfaceName(string newICInterfaceName)
        {
            iv_ICInterfaceName = newICInterfaceName;
        }

        public virtual void setICName(string newICName)
        {
            iv_ICName = newICName;
        }

        public virtual void setNotes(string newNotes)
        {
            iv_Notes = newNotes;
        }

        public virtual void setPartialLogic(bool newPartialLogic)
        {
            iv_PartialLogic = newPartialLogic;
        }

        /// <summary>
        /// The output starts with the Java-style default object text, then adds one "\nname: value"
        /// line per field in a fixed order that differs from the constructor. Null strings print as
        /// "null", and an affinity of 5 prints as "\niv_AffinityRating: 5".
        /// </summary>
        public override string ToString()
        {
            return new java.lang.StringBuffer()
                .append(com.ms.vjsharp.lang.ObjectImpl.jloToString(this))
                .append("\niv_DRMLibraryName: ").append(iv_DRMLibraryName)
                .append("\niv_DRMName: ").append(iv_DRMName)
                .append("\niv_ICInterfaceName: ").append(iv_ICInterfaceName)
                .append("\niv_ICName: ").append(iv_ICName)
                .append("\niv_ICFunctionName: ").append(iv_ICFunctionName)
                .append("\niv_AssetFunctionName: ").append(iv_AssetFunctionName)
                .append("\niv_AssetSignature: ").append(iv_AssetSignature)
                .append("\niv_AssetInterfaceName: ").append(iv_AssetInterfaceName)
                .append("\niv_AffinityRating: ").append(iv_AffinityRating)
                .append("\niv_AdditionalLogic: ").append(iv_AdditionalLogic)
                .append("\niv_PartialLogic: ").append(iv_PartialLogic)
                .append("\niv_Notes: ").append(iv_Notes)
                .ToString();
        }

        /// <summary>
        /// This method declares CloneNotSupportedException for Java callers.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The runtime clone helper runs before any copy is made, so if it throws, no copy is
            // returned.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The copy is shallow: each field value is copied as is, so the clone shares the same
            // string instances, which are immutable.
            return base.MemberwiseClone();
        }
    }
}
