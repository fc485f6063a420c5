/*
 * Checks JsonReader lookups by path, name and value under the SearchMode options on one shared
 * document, and checks AssetLoader loading bytes and applying them to a form and its child.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Field.Components;
using Field.Components.JSON;
using Xunit;

public class Tests
{
	/// <summary>
	/// Key b appears three times: at top level, inside a, and inside the second element of l. Only
	/// a.c is null, and only l[1].c holds 'x'.
	/// </summary>
	private JsonReader _reader = new JsonReader("{b:'X',a:{b:1,c:null},l:[0,{b:2.5,c:'x'}]}");

	[Fact]
	public void GetByPath()
	{
		Assert.Equal(2.5, _reader.GetByPath("/l/1/b/").Value);
		// IgnoreCase lets A/B match a/b, and whole numbers come back as long.
		Assert.Equal(1L, _reader.GetByPath("A/B", SearchMode.IgnoreCase).Value);
		Assert.Null(_reader.GetByPath("a/b", SearchMode.TopNodesOnly));
	}

	[Fact]
	public void GetByName()
	{
		// Matches are expected in document order.
		Assert.Equal(new object[] { "X", 1L, 2.5 }, Array.ConvertAll(_reader.GetByName("b"), i => i.Value));
		Assert.Empty(_reader.GetByName("B"));
		Assert.Equal(3, _reader.GetByName("B", SearchMode.IgnoreCase).Length);
		Assert.Equal("X", Assert.Single(_reader.GetByName("b", SearchMode.TopNodesOnly)).Value);
	}

	[Fact]
	public void GetByValue()
	{
		Assert.Equal("c", Assert.Single(_reader.GetByValue(null)).Name);
		Assert.Single(_reader.GetByValue("x"));
		// IgnoreCase also matches the top-level 'X'.
		Assert.Equal(2, _reader.GetByValue("x", SearchMode.IgnoreCase).Length);
	}

	[Fact]
	public void LoadAndApply()
	{
		AssetLoader loader = new AssetLoader("en");
		Assert.True(loader.LoadAssets(Encoding.GetEncoding(1252).GetBytes("{en:{Main:{Text:'Café',Width:300},ok:{Enabled:false,No:1}}}")));
		// A single '{' byte is incomplete JSON, so loading fails.
		Assert.False(loader.LoadAssets(new byte[] { 123 }));
		Form form = new Form { Name = "Main" };
		form.Controls.Add(new Button { Name = "ok" });
		IEnumerable<Form> forms = new[] { form };
		loader.Apply(ref forms);
		Assert.Equal("Café", form.Text);
		Assert.Equal(300, form.Width);
		Assert.False(form.Controls[0].Enabled);
	}
}
