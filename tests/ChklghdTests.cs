/*
 * Runs the chklghd.exe command under mono and checks only its exit code for each case. Image
 * writes a blank bitmap of a given size and format to a temp file, and Run passes that path plus
 * options to the program. The tests cover accepted sizes, the hd option, rejected images and bad
 * arguments.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

public class ChklghdTests {
	static int Run(string args) {
		var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chklghd.exe");
		var p = Process.Start(new ProcessStartInfo("mono", exe + " " + args) { UseShellExecute = false, RedirectStandardOutput = true });
		// Draining stdout before WaitForExit keeps a full output pipe from stalling the child.
		p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return p.ExitCode;
	}

	static string Image(int w, int h, string format) {
		// The format string names a static ImageFormat property, so "Gif" yields ImageFormat.Gif.
		var f = (ImageFormat)typeof(ImageFormat).GetProperty(format).GetValue(null);
		var path = Path.GetTempFileName() + "." + format;
		using (var b = new Bitmap(w, h)) b.Save(path, f);
		return path;
	}

	[Fact]
	public void StandardScreen() => Assert.Equal(0, Run(Image(640, 480, "Gif")));

	[Fact]
	public void HdScreen() {
		var file = Image(1366, 768, "Jpeg");
		Assert.Equal(0, Run(file + " -hd"));
		Assert.Equal(3, Run(file));
	}

	[Theory]
	[InlineData(200, 200, "Bmp", "", 2)]
	[InlineData(1367, 768, "Gif", " -HD", 3)]
	[InlineData(10, 10, "Png", "", 4)]
	public void BadImage(int w, int h, string format, string option, int code) =>
		Assert.Equal(code, Run(Image(w, h, format) + option));

	[Fact]
	public void BadArguments() {
		// The file has a .gif name but text content.
		var text = Path.GetTempFileName() + ".gif";
		File.WriteAllText(text, "not an image");
		Assert.Equal(255, Run(""));
		Assert.Equal(1, Run(text + ".none"));
		Assert.Equal(6, Run(text + " -SD"));
		Assert.Equal(5, Run(text));
	}
}
