/*
 * Parses JSON text into a JsonNode tree and answers searches over it. Objects become lists of
 * nodes named by key, arrays become node arrays named by index, and other tokens keep their raw
 * value. Each query walks the tree depth-first and builds separator-joined paths. SearchMode can
 * limit the walk to the root's children or make comparisons ignore case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Field.Components.JSON
{
	public class JsonReader
	{
		private JsonNode _root = new JsonNode();

		public JsonReader(string nJson)
		{
			_root.Value = Read(JToken.Parse(nJson));
		}

		private static object Read(JToken nToken)
		{
			if(nToken is JObject)
			{
				return nToken.Children<JProperty>().Select(i => new JsonNode(i.Name) { Value = Read(i.Value) }).ToList();
			}
			return nToken is JArray ? nToken.Select((i, n) => new JsonNode(n.ToString()) { Value = Read(i) }).ToArray() : ((JValue)nToken).Value;
		}

		private static IEnumerable<(string Path, JsonNode Node)> Walk(JsonNode nNode, string nPath, SearchMode nMode)
		{
			// Only list-valued nodes have children. The walk is pre-order, so {"a":{"b":1}} yields
			// "a" and then "a/b".
			foreach(JsonNode i in nNode.IsList ? (IEnumerable<JsonNode>)nNode.Value : new JsonNode[0])
			{
				yield return (nPath + i.Name, i);
				if(nMode != SearchMode.TopNodesOnly)
				{
					foreach(var c in Walk(i, nPath + i.Name + Runtime.JsonSeparator, nMode))
					{
						yield return c;
					}
				}
			}
		}

		private static bool Same(string nA, string nB, SearchMode nMode) => string.Equals(nA, nB, nMode == SearchMode.IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		
		public JsonNode GetByPath(string nName)
		{
			return GetByPath(nName, SearchMode.AllNodes);
		}
		
		public JsonNode GetByPath(string nName, SearchMode nMode)
		{
			nName = nName.Trim(Runtime.JsonSeparator);
			// With no match, the default tuple's Node is null, so null is returned rather than an
			// exception.
			return Walk(_root, "", nMode).FirstOrDefault(i => Same(i.Path, nName, nMode)).Node;
		}

		public JsonNode[] GetByName(string nName)
		{
			return GetByName(nName, SearchMode.AllNodes);
		}
		
		public JsonNode[] GetByName(string nName, SearchMode nMode)
		{
			return Walk(_root, "", nMode).Where(i => Same(i.Node.Name, nName, nMode)).Select(i => i.Node).ToArray();
		}

		public JsonNode[] GetByValue(object nValue)
		{
			return GetByValue(nValue, SearchMode.AllNodes);
		}
		
		public JsonNode[] GetByValue(object nValue, SearchMode nMode)
		{
			// Under IgnoreCase, strings also match case-insensitively. Other values need Equals,
			// so Newtonsoft's long integers don't match an int argument.
			return Walk(_root, "", nMode).Select(i => i.Node).Where(i => Equals(i.Value, nValue) || nValue is string s && Same(i.Value as string, s, nMode)).ToArray();
		}
	}
}
