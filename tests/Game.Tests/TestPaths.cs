/*
 * Finds the repository root by walking up from the working directory until src/Game.csproj exists.
 */
using System.IO;

static class TestPaths
{
	public static string Root {
		get {
			string d = Directory.GetCurrentDirectory();
			while (!File.Exists(Path.Combine(d, "src", "Game.csproj"))) {
				d = Path.GetDirectoryName(d);
			}
			return d;
		}
	}

	public static string Src { get { return Path.Combine(Root, "src"); } }
}
