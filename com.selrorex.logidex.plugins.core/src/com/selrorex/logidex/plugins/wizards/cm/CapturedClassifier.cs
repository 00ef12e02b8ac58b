/*
 * An unchangeable pair of classifier schema and value that implements ICapturedClassifier.
 * Equality compares both fields with ordinal, case-insensitive rules, so ("Color", "RED") equals
 * ("color", "red").
 */
namespace com.selrorex.logidex.plugins.wizards.cm{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/selrorex/logidex/plugins/extensibility/ICapturedClassifier;")]
	public class CapturedClassifier : com.selrorex.logidex.plugins.extensibility.ICapturedClassifier {
		private string m_schema;
		private string m_value;
		
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public CapturedClassifier(string schema, string value){
			m_schema = schema;
			m_value = value;
		}
		
		public virtual string getSchema(){
			return m_schema;
		}
		
		public virtual string getValue(){
			return m_value;
		}
		
		public override bool Equals(object obj){
			// Any other type, including null, compares unequal.
			if(!(obj is com.selrorex.logidex.plugins.wizards.cm.CapturedClassifier)){
				return false;
			}
			com.selrorex.logidex.plugins.wizards.cm.CapturedClassifier c = ((com.selrorex.logidex.plugins.wizards.cm.CapturedClassifier) obj);
			// Calls getSchema and getValue on the other object, so a null schema or value there
			// throws. A null field on this side compares unequal to a non-null one.
			return c.getSchema().Equals(m_schema, System.StringComparison.OrdinalIgnoreCase) && c.getValue().Equals(m_value, System.StringComparison.OrdinalIgnoreCase);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone(){
			// The ObjectImpl.clone result is not used. The copy is the shallow one from
			// base.MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override string ToString(){
			// Returns the runtime's Java-style object string, not the schema or value.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
