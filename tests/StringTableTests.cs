using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

public class StringTableTests
{
	private static string ThisFile([CallerFilePath] string path = "") => path;

	[Fact]
	public void EveryIdUsedInTheSourcesResolves()
	{
		string src = Path.Combine(Path.GetDirectoryName(ThisFile()), "..", "src");
		var ids = Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
			.Where(f => !f.StartsWith(Path.Combine(src, "obj")) && !f.StartsWith(Path.Combine(src, "bin")))
			.SelectMany(f => Regex.Matches(File.ReadAllText(f), @"StringTable\.Get\((\d+)\)").Cast<Match>())
			.Select(m => int.Parse(m.Groups[1].Value)).Distinct().ToList();
		Assert.Equal(976, ids.Count);
		foreach (int id in ids)
		{
			Assert.False(string.IsNullOrEmpty(StringTable.Get(id)), "id " + id);
		}
	}
}
