namespace com.selrorex.tools.mapping
{
	
	using Helper = com.selrorex.common.Helper;
	using Logger = com.selrorex.common.logging.Logger;
	
	
	/// <summary>
	/// An IC function captured from the model, together with the name of its IC and its mapping
	/// state.
	/// </summary>
	public class ICFunction : CapturedUMLElement
	{
		
		/// <summary>The id of the associated ICcomponent</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public System.String iv_ICName;
		/// <summary>Logger</summary>
		
		private static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.ICFunction");
		/// <summary>A state of Mapping</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public char iv_State;
		/// <summary>Serializable unique Identifier</summary>
		private const long serialVersionUID = 8997953976650573077L;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public Function iv_ICFunction;
		
		public ICFunction(System.String uid, System.String icName, Function icFunction):base(uid)
		{
			iv_ICFunction = icFunction;
			iv_ICName = icName;
		}
		
		//================================================
		// Query Methods
		//================================================
		
		/// <summary> 
		/// </summary>
		/// <param name="obj">Object to test
		/// </param>
		/// <returns> true if equal else false.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is ICFunction))
			{
				return false;
			}
			ICFunction icf = (ICFunction) obj;
			// Equal only when the base element matches and both the IC name and the wrapped
			// Function match; a null on both sides counts as equal for those two. State is not
			// compared.
			return base.Equals(obj) && Helper.equal(iv_ICName, icf.getICName()) && Helper.equal(iv_ICFunction, icf.getFunction());
		}
		
		public virtual Function getFunction()
		{
			return iv_ICFunction;
		}
		
		/// <summary>Retrieves the ICname</summary>
		/// <returns> The ICname
		/// </returns>
		public virtual System.String getICName()
		{
			return iv_ICName;
		}
		
		/// <summary> get the state of the ICFunction.
		/// 
		/// </summary>
		public virtual char getState()
		{
			// Defaults to the char zero value, not ' ', until setState is called.
			return iv_State;
		}
		
		/// <summary> Set the state of the ICFunction.
		/// 
		/// </summary>
		/// <param name="newState">character representing the new state of this ICFunction
		/// </param>
		public virtual void  setState(char newState)
		{
			iv_State = newState;
		}
		
		/// <summary>ToString</summary>
		/// <returns> A human readable representation of the ICFunction
		/// </returns>
		public  override System.String ToString()
		{
			// Throws if no Function was supplied. The state is shown between asterisks.
			return iv_ICFunction.ToString() + "*" + iv_State + "* ";
		}
		/// <summary>Copyright notice</summary>
		public static System.String COPYRIGHT = com.selrorex.common.Copyright.one;
	}
}
