using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Field.Components
{
	public struct AssetLoader
	{
		public AssetLoader(string nVal)
		{
			
		}
		
		public bool LoadAssets(byte[] nData)
		{
			return false;
		}
		
		public void Apply(ref IEnumerable<Form> nForms)
		{
			foreach(Form i in nForms)
			{
			}
			// Forces a full garbage collection after every call, even when the sequence is empty.
			GC.Collect();
		}

		public void Apply(ref IEnumerable<Control> nCont)
		{
			foreach(Control c in nCont)
			{
				Control i = c;
				// Copies to a local because a foreach variable cannot be passed by ref.
				Apply(ref i);
			}
		}
		
		public void Apply(ref Control nCont)
		{
		}
	}
}
