/*
 * Loads JSON from the first argument's file for the language in the second, applies it to a form
 * with an ok button, then prints both controls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Field.Components;

static class Program
{
	static void Main(string[] nArgs)
	{
		Control form = new Form { Name = "Main" };
		form.Controls.Add(new Button { Name = "ok" });
		AssetLoader loader = new AssetLoader(nArgs[1]);
		if(!loader.LoadAssets(File.ReadAllBytes(nArgs[0])))
		{
			Console.WriteLine(nArgs[0] + " is not JSON");
			return;
		}
		loader.Apply(ref form);
		foreach(Control i in new[] { form, form.Controls[0] })
		{
			Console.WriteLine($"{i.Name}: {i.Text}, {i.Size}");
		}
	}
}
