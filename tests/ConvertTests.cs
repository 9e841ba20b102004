using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using Convertimagetopdf;
using Xunit;

public class ConvertTests
{
	internal static string Folder()
	{
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	internal static string MakeImage(string folder, string name, int width, int height, Color color)
	{
		string path = Path.Combine(folder, name);
		using (Bitmap bitmap = new Bitmap(width, height))
		{
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(color);
			}
			bitmap.Save(path);
		}
		return path;
	}

	internal static string Convert(string[] options, params string[] inputs)
	{
		string output = Path.Combine(Folder(), "out.pdf");
		List<string> args = new List<string>(options);
		args.Add(output);
		args.AddRange(inputs);
		Assert.Equal(0, Program.Main(args.ToArray()));
		return Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(output));
	}

	[Fact]
	public void ConvertsImagesToPagesWithTheirOwnImageObjects()
	{
		string folder = Folder();
		string pdf = Convert(new string[0], MakeImage(folder, "a.png", 40, 30, Color.Red), MakeImage(folder, "b.png", 20, 50, Color.Blue));

		MatchCollection pages = Regex.Matches(pdf, @"/Type /Page /Parent \d+ 0 R /Resources \d+ 0 R /Contents (\d+) 0 R /MediaBox \[0 0 595 842\]");
		Assert.Equal(2, pages.Count);
		Assert.Contains("q 40 0 0 30 0 812 cm /I0 Do Q", pdf);
		Assert.Contains("q 20 0 0 50 0 792 cm /I1 Do Q", pdf);
		Assert.Contains(TextDecoder.am("KABQAEQARgAgAFYAaQBzAGkAbwBuACAALgBOAGUAdAAuACAARQB2AGEAbAB1AGEAdABpAG8AbgAgAEwAaQBjAGUAbgBzAGUALgApACAAVABqAA0ARQBUAA0A"), pdf);

		Match image = Regex.Match(pdf, @"/Width 20 /Height 50 [^>]*/FlateDecode /Length (\d+) >>\r\nstream\r\n");
		Assert.True(image.Success);
		byte[] stream = Encoding.GetEncoding(28591).GetBytes(pdf.Substring(image.Index + image.Length, int.Parse(image.Groups[1].Value)));
		Assert.Equal(0x78, stream[0]);
		MemoryStream pixels = new MemoryStream();
		using (DeflateStream inflate = new DeflateStream(new MemoryStream(stream, 2, stream.Length - 6), CompressionMode.Decompress))
		{
			inflate.CopyTo(pixels);
		}
		Assert.Equal(20 * 50 * 3, pixels.Length);
		Assert.Equal(new byte[] { 0, 0, 255 }, new ArraySegment<byte>(pixels.ToArray(), 0, 3));
		Checksums.Adler32Checksum adler = new Checksums.Adler32Checksum();
		adler.Update(pixels.ToArray());
		Assert.Equal(adler.Value, ((long)stream[stream.Length - 4] << 24) | ((long)stream[stream.Length - 3] << 16) | ((long)stream[stream.Length - 2] << 8) | stream[stream.Length - 1]);

		int start = int.Parse(Regex.Match(pdf, @"startxref\r\n(\d+)").Groups[1].Value);
		MatchCollection offsets = Regex.Matches(pdf.Substring(start), @"(\d{10}) 00000 n");
		for (int i = 0; i < offsets.Count; i++)
		{
			Assert.StartsWith((i + 1) + " 0 obj", pdf.Substring(int.Parse(offsets[i].Groups[1].Value)));
		}
	}

	[Fact]
	public void Adler32MatchesKnownValue()
	{
		Checksums.IChecksum adler = new Checksums.Adler32Checksum();
		adler.Update(Encoding.ASCII.GetBytes("Wikipedia"));
		Assert.Equal(0x11E60398L, adler.Value);
		adler.Reset();
		adler.Update(new byte[5000], 0, 5000);
		adler.Update('a');
		Assert.Equal(0x13EA0062L, adler.Value);
	}

	[Fact]
	public void ErrorsExitWithTheirCodesAndWriteNothing()
	{
		string folder = Folder();
		string output = Path.Combine(folder, "out.pdf");
		string image = MakeImage(folder, "a.png", 4, 4, Color.Red);
		Assert.Equal(1, Program.Main(new string[0]));
		Assert.Equal(1, Program.Main(new string[] { output, image, Path.Combine(folder, "missing.png") }));
		Assert.False(File.Exists(output));
		Assert.Equal(2, Program.Main(new string[] { Path.Combine(folder, "no", "out.pdf"), image }));
		Assert.Equal(1, Program.Main(new string[] { "-size", "300", output, image }));
		Assert.Equal(1, Program.Main(new string[] { "-align", "middle", output, image }));
		Assert.False(File.Exists(output));
	}
}
