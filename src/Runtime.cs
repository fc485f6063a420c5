using System.Text;

namespace Field
{
	public struct Runtime
	{
		private static Encoding _enc;
		public static char JsonSeparator => '/';
		/// <summary>
		/// Stays null until Init runs, and nothing shown calls Init.
		/// </summary>
		public static Encoding DataEncoding => _enc;
	
		private void Init()
		{
			_enc = Encoding.GetEncoding(1252);
		}
	}
}
