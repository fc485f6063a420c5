using System;
using System.Windows.Forms;


namespace Field.Components.JSON
{
    public class JsonReader
    {
		
		public JsonNode GetByPath(string nName)
		{
			// One-argument lookups search all nodes by default.
			return GetByPath(nName, SearchMode.AllNodes);
		}
		
		public JsonNode GetByPath(string nName, SearchMode nMode)
		{
			// Strips leading and trailing separators, so "/a/b/" and "a/b" compare alike; a null
			// path throws here.
			nName = nName.Trim(Runtime.JsonSeparator);

			return null;
		}

		public JsonNode[] GetByName(string nName)
		{
			return GetByName(nName, SearchMode.AllNodes);
		}
		
		public JsonNode[] GetByName(string nName, SearchMode nMode)
		{
			// Returns null rather than an empty array, so callers must null-check.
			return null;
		}

		public JsonNode[] GetByValue(object nValue)
		{
			return GetByValue(nValue, SearchMode.AllNodes);
		}
		
		public JsonNode[] GetByValue(object nValue, SearchMode nMode)
		{
			return null;
		}
    }
}
