namespace com.selrorex.tools.utilities
{
	/// <summary>
	/// Hides passwords kept in saved connections: encodePassword turns the text into hex digits of
	/// its masked UTF-8 bytes, decodePassword reverses that. An obfuscation, not a cipher.
	/// </summary>
	public class CryptUtils
	{
		private static CryptUtils instance;
		
		public static CryptUtils getInstance()
		{
			if (instance == null)
				instance = new CryptUtils();
			return instance;
		}
		
		public virtual System.String encodePassword(System.String password)
		{
			if (password == null)
				return null;
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(password);
			System.Text.StringBuilder hex = new System.Text.StringBuilder();
			for (int i = 0; i < bytes.Length; i++)
				hex.Append((bytes[i] ^ mask(i)).ToString("X2"));
			return hex.ToString();
		}
		
		/// <summary>The clear text of an encoded password; null for text that is not one.</summary>
		public virtual System.String decodePassword(System.String encoded)
		{
			if (encoded == null || encoded.Length % 2 != 0)
				return null;
			byte[] bytes = new byte[encoded.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				int b;
				if (!int.TryParse(encoded.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out b))
					return null;
				bytes[i] = (byte) (b ^ mask(i));
			}
			return System.Text.Encoding.UTF8.GetString(bytes);
		}
		
		private static int mask(int i)
		{
			return (i * 7 + 0x5A) & 0xFF;
		}
	}
}
