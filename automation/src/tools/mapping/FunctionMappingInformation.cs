namespace com.selrorex.tools.mapping
{
	
	using Logger = com.selrorex.common.logging.Logger;
	
	/// <summary> Class to represent the relationship between an asset function and an ic
	/// function - used for searching and creating the class mapping registry
	/// file
	/// 
	/// </summary>
	public class FunctionMappingInformation : System.Object, java.io.Serializable, IMappingInformation
	{
		/// <summary>The IC function</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public ICFunction iv_ICFunction;
		/// <summary>The asset function</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public AssetFunction iv_AssetFunction;
		/// <summary>DRM Name</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public System.String iv_Name;
		/// <summary>Partial Implemntation</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public bool iv_PartialLogic;
		/// <summary>Additional Logic</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public bool iv_AdditionalLogic;
		/// <summary>A number strength of match bewteen asset function and ic function</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int iv_AffinityRating;
		/// <summary>Notes regarding the ic function asset function mapping</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public System.String iv_Notes;
		
		/// <summary>Serializable id for deeming class compatible</summary>
		private const long serialVersionUID = -4704155277461982540L;
		
		/// <summary>
		/// Mapping state: ' ' is normal and 'd' is marked for delete. The controller acts only on
		/// 'd'.
		/// </summary>
		public char iv_State;
		
		/// <summary> Default constructor.  Sets up all instance variables to sensible
		/// defaults.
		/// 
		/// </summary>
		public FunctionMappingInformation()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			// Every new mapping starts in the normal state ' '.
			iv_State = ' ';
		}
		
		/// <summary> Constructor to take parameter values for each attribute
		/// 
		/// </summary>
		/// <param name="icFunction">The IC Function
		/// </param>
		/// <param name="assetFunction">The Asset function
		/// </param>
		/// <param name="partialLogic">is a partial logic
		/// </param>
		/// <param name="additionalLogic">is additional logic
		/// </param>
		/// <param name="affinityRating">
		/// </param>
		/// <param name="notes">
		/// </param>
		public FunctionMappingInformation(ICFunction icFunction, AssetFunction assetFunction, bool partialLogic, bool additionalLogic, int affinityRating, System.String notes) : base()
		{
			InitBlock();
			logger.entering("FunctionMappingInformation", "FunctionMappingInformation"); //$NON-NLS-1$ //$NON-NLS-2$
			logger.finer("Parms  icFunction: " + //$NON-NLS-1$
				icFunction + " assetFunction: " + //$NON-NLS-1$
				assetFunction + " partialLogic: " + //$NON-NLS-1$
				partialLogic + " additionalLogic: " + //$NON-NLS-1$
				additionalLogic + " affinityRating: " + //$NON-NLS-1$
				affinityRating + " notes: " + //$NON-NLS-1$
				notes);
			iv_ICFunction = icFunction;
			iv_AssetFunction = assetFunction;
			iv_PartialLogic = partialLogic;
			iv_AdditionalLogic = additionalLogic;
			iv_AffinityRating = affinityRating;
			iv_Notes = notes;
			logger.exiting("FunctionMappingInformation", "FunctionMappingInformation"); //$NON-NLS-1$ //$NON-NLS-2$
		}
		
		/// <summary> basic equals test that compares IC and asset function
		/// 
		/// </summary>
		/// <param name="obj">FunctionMappingInformation to be compared with this one
		/// </param>
		/// <returns> true if the functions match in both IC and asset Models.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is FunctionMappingInformation))
			{
				logger.finer("FunctionMappingInformation.equals = false" + obj); //$NON-NLS-1$
				return false;
			}
			FunctionMappingInformation tested = (FunctionMappingInformation) obj;
			logger.finer("FunctionMappingInformation.equals(" + tested + "),  iv_AssetFunction=" + iv_AssetFunction + ", iv_ICFunction=" + iv_ICFunction); //$NON-NLS-1$ //$NON-NLS-2$ //$NON-NLS-3$ //$NON-NLS-4$
			// A null function equals only a null function. Equality ignores notes, rating,
			// flags and state, so two mappings differing only in those are equal.
			if (System.Object.Equals(iv_AssetFunction, tested.getAsset()) && System.Object.Equals(iv_ICFunction, tested.getIC()))
			{
				logger.finer("FunctionMappingInformation.equals = true" + tested); //$NON-NLS-1$
				return true;
			}
			logger.finer("FunctionMappingInformation.equals = false" + tested); //$NON-NLS-1$
			return false;
		}
		
		/// <summary> Retrieves the affinity rating attribute
		/// 
		/// </summary>
		public virtual int getAffinityRating()
		{
			return iv_AffinityRating;
		}
		
		/// <summary> 
		/// </summary>
		/// <returns> The Asset function asscociated with this mapping
		/// </returns>
		public virtual CapturedUMLElement getAsset()
		{
			return iv_AssetFunction;
		}
		
		/// <summary> retrieves the IC function from this function mapping
		/// 
		/// </summary>
		/// <returns> The IC function associated with this mapping
		/// </returns>
		public virtual CapturedUMLElement getIC()
		{
			return iv_ICFunction;
		}
		
		//================================================
		// accessor functions
		//================================================
		
		/// <summary> Get Notes
		/// 
		/// </summary>
		/// <returns> notes
		/// </returns>
		public virtual System.String getNotes()
		{
			return iv_Notes;
		}
		
		public virtual char getState()
		{
			return iv_State;
		}
		
		/// <summary> overrides hashcode method.
		/// 
		/// </summary>
		/// <returns> sum of the hashcode for both functions
		/// </returns>
		public  override int GetHashCode()
		{
			if (iv_AssetFunction != null && iv_ICFunction != null)
			{
				// Sum of both hash codes. This stays consistent with Equals only as long as
				// ICFunction and AssetFunction hashes follow their own Equals.
				return iv_AssetFunction.GetHashCode() + iv_ICFunction.GetHashCode();
			}
			// With either function null, every such mapping hashes to 0 and they all share one
			// bucket.
			return 0;
		}
		
		//================================================
		// query functions
		//================================================
		
		public virtual bool isAdditional()
		{
			return iv_AdditionalLogic;
		}
		
		public virtual bool isPartial()
		{
			return iv_PartialLogic;
		}
		
		/// <summary> Set the flag signifying whether additional data or behaviour
		/// required
		/// 
		/// </summary>
		/// <param name="additionalLogic">True if additional behaviour/data required
		/// </param>
		public virtual void  setAdditional(bool additionalLogic)
		{
			iv_AdditionalLogic = additionalLogic;
		}
		
		/// <summary> Set the AffinityRating attribute, this is how closely the two elements
		/// are related and is a number.
		/// 
		/// </summary>
		/// <param name="affinityRating">AffinityRating to represent the relationship
		/// </param>
		public virtual void  setAffinityRating(int affinityRating)
		{
			iv_AffinityRating = affinityRating;
		}
		
		//================================================
		// accessor functions
		//================================================		
		/// <summary> 
		/// </summary>
		/// <param name="assetFunction">The AssetFunction to set.
		/// </param>
		public virtual void  setAssetFunction(AssetFunction assetFunction)
		{
			iv_AssetFunction = assetFunction;
		}
		
		/// <summary> 
		/// </summary>
		/// <param name="icFunction">The ICFunction to set.
		/// </param>
		public virtual void  setICFunction(ICFunction icFunction)
		{
			iv_ICFunction = icFunction;
		}
		
		/// <summary> Sets the Notes attribute
		/// 
		/// </summary>
		/// <param name="notes">Notes to set - explaining how the functions are related
		/// </param>
		public virtual void  setNotes(System.String notes)
		{
			iv_Notes = notes;
		}
		
		/// <summary> 
		/// </summary>
		/// <param name="partialLogic">True if partial logic</param>
		public virtual void  setPartial(bool partialLogic)
		{
			iv_PartialLogic = partialLogic;
		}
		
		/// <summary>Sets the current internal state of this mapping</summary>
		/// <param name="newState">A character representing the current state</param>
		public virtual void  setState(char newState)
		{
			iv_State = newState;
		}
		
		/// <summary>Simple </summary>
		/// <returns> String representation of this mapping information
		/// </returns>
		public  override System.String ToString()
		{
			// Asset side first, then IC. Throws if either wrapped Function is
			// null.
			if (iv_AssetFunction == null || iv_ICFunction == null)
			{
				return "FunctionMappingInformation(asset=" + iv_AssetFunction + ", ic=" + iv_ICFunction + ")"; //$NON-NLS-1$ //$NON-NLS-2$ //$NON-NLS-3$
			}
			System.String buffer = iv_AssetFunction.getFunction().getInterfaceName() + "." + iv_AssetFunction.getFunction().getFunctionName() + " =(Asset TO IC)=> " + iv_ICFunction.getFunction().getInterfaceName() + "." + iv_ICFunction.getFunction().getFunctionName();
			return buffer;
		}
		
		public virtual bool isValid()
		{
			// Only a rating of exactly 0 counts as invalid; negative ratings pass.
			if (getAffinityRating() == 0)
			{
				return false;
			}
			return true;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>Copyright notice</summary>
		public static System.String COPYRIGHT = com.selrorex.common.Copyright.one;
		/// <summary>Sets up Logger</summary>
		private static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.FunctionMappingInformation");
	}
}
