/*
 * Supplies the '/' JSON path separator and the code page 1252 encoding that decodes asset bytes.
 */
using System.Text;

namespace Field
{
	public struct Runtime
	{
		private static Encoding _enc;
		public static char JsonSeparator => '/';
		public static Encoding DataEncoding => _enc;

		static Runtime()
		{
			new Runtime().Init();
		}
	
		private void Init()
		{
			_enc = Encoding.GetEncoding(1252);
		}
	}
}
