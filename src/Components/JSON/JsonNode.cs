namespace Field.Components.JSON
{
	public class JsonNode
	{
		/// <summary>
		/// False while Value is null; true for arrays and generic List
		/// instances.
		/// </summary>
		public bool IsList => Value != null && ((Value.GetType().IsGenericType && Value.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(System.Collections.Generic.List<>))) || Value.GetType().IsArray);
		
		public object Value;
		public int StreamCode = 0;
		public string Name = "";
		
		public JsonNode() {}

		public JsonNode(string nName)
		{
			Name = nName;
		}
	}
}
