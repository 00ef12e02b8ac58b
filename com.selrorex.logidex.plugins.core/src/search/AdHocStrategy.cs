using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.selrorex.logidex.plugins.core.search
{
	/// This strategy uses the powerful asset query mechanism of logiDEX
	/// 
	/// 
	public class AdHocStrategy : IAdHocStrategy
	{
		/// <summary>
		/// The strategy pairs a library with a prepared query. Both are fixed at construction and
		/// only exposed through getters.
		/// </summary>
		private ILibraryDispatcher libraryDispatcher;

		private com.selrorex.external.library.AssetQuery tac;

		[JavaFlags(0)]
		public AdHocStrategy(ILibraryDispatcher libraryDispatcher, com.selrorex.external.library.AssetQuery tac) 
		{
			this.libraryDispatcher = libraryDispatcher;
			this.tac = tac;
		}

		public virtual com.selrorex.external.library.AssetQuery getAdHocQuery()
		{
			return tac;
		}

		public virtual ILibraryDispatcher getLibrary()
		{
			return libraryDispatcher;
		}

		/// <exception cref="CloneNotSupportedException">
		/// Signals that an  attempt
		/// to clone an object has failed.
		/// </exception>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual object MemberwiseClone()
		{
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
