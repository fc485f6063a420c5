/*
 * Copies values from a JSON asset document onto Windows Forms controls by property name.
 * LoadAssets must succeed before any Apply, because the reader starts null. Each Apply overload
 * walks the controls recursively and ends in the single-control overload, which looks up the node
 * at the loader's path plus the control's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Field.Components.JSON;

namespace Field.Components
{
	public struct AssetLoader
	{
		private string _path;
		private JsonReader _reader;

		public AssetLoader(string nPath)
		{
			_path = nPath;
			_reader = null;
		}
		
		public bool LoadAssets(byte[] nData)
		{
			try
			{
				_reader = new JsonReader(Runtime.DataEncoding.GetString(nData));
				return true;
			}
			catch(Newtonsoft.Json.JsonException)
			{
				return false;
			}
		}
		
		public void Apply(ref IEnumerable<Form> nForms)
		{
			foreach(Form i in nForms)
			{
				Control c = i;
				Apply(ref c);
			}
			GC.Collect();
		}

		public void Apply(ref IEnumerable<Control> nCont)
		{
			foreach(Control c in nCont)
			{
				Control i = c;
				Apply(ref i);
			}
		}
		
		public void Apply(ref Control nCont)
		{
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(nCont);
			// For path "main" and control "btnOk" this looks up "main/btnOk". A missing node or a
			// scalar value yields no properties, and names with no matching property are skipped.
			foreach(JsonNode i in _reader.GetByPath(_path + Runtime.JsonSeparator + nCont.Name)?.Value as IEnumerable<JsonNode> ?? new JsonNode[0])
			{
				props[i.Name]?.SetValue(nCont, props[i.Name].Converter.ConvertFromInvariantString(Convert.ToString(i.Value, CultureInfo.InvariantCulture)));
			}
			// Children are looked up under the same path, not beneath the parent's node.
			IEnumerable<Control> children = nCont.Controls.Cast<Control>();
			Apply(ref children);
		}
	}
}
