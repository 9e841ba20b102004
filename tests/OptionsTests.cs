using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class OptionsTests
{
	private static readonly string PageToken = TextDecoder.am("ewBQAEEARwBFAH0A");

	private static readonly string CountToken = TextDecoder.am("ewBOAFUATQBQAEEARwBFAFMAfQA=");

	[Fact]
	public void PageNumbersCarryEachPageNumberAndTheCountInTheChosenFont()
	{
		string folder = ConvertTests.Folder();
		string image = ConvertTests.MakeImage(folder, "a.png", 10, 10, Color.Red);
		string pdf = ConvertTests.Convert(new string[] { "-top", "t" + PageToken, "-bottom", "b" + PageToken + "/" + CountToken, "-font", "Courier", "-align", "center", "-color", "255,0,0" }, image, image, image);

		string end = TextDecoder.am("KQAgAFQAagANAA==") + TextDecoder.am("RQBUAA0A");
		for (int page = 1; page <= 3; page++)
		{
			Assert.Contains("t" + page + end, pdf);
			Assert.Contains("b" + page + "/3" + end + "\r\nendstream", pdf);
		}
		string font = Regex.Match(pdf, @"(\d+) 0 obj\r\n<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>").Groups[1].Value;
		Assert.Contains(TextDecoder.am("IAAvAEYA") + "0" + TextDecoder.am("IAA=") + font + " 0 R", pdf);
	}

	[Fact]
	public void PageStyleSetsSizeOrientationAndContentBox()
	{
		string folder = ConvertTests.Folder();
		string image = ConvertTests.MakeImage(folder, "a.png", 400, 300, Color.Red);

		string portrait = ConvertTests.Convert(new string[] { "-size", "300,200", "-portrait", "-margins", "10,20,30,40" }, image);
		Assert.Contains("/MediaBox [0 0 200 300]", portrait);
		Assert.Contains("q 160 0 0 120 10 160 cm /I0 Do Q", portrait);

		string landscape = ConvertTests.Convert(new string[] { "-size", "200,300", "-landscape" }, image);
		Assert.Contains("/MediaBox [0 0 300 200]", landscape);
		Assert.Contains("q 266.667 0 0 200 0 0 cm /I0 Do Q", landscape);
	}

	[Fact]
	public void EvaluationLimitsToThreePagesWithNoticeLinkAndTrace()
	{
		string folder = ConvertTests.Folder();
		string image = ConvertTests.MakeImage(folder, "a.png", 10, 10, Color.Red);
		string trace = Path.Combine(folder, "t.log");
		string pdf = ConvertTests.Convert(new string[] { "-trace", trace }, image, image, image, image, image);

		MatchCollection pages = Regex.Matches(pdf, @"/Type /Page .*?/Annots \[ (\d+) 0 R");
		Assert.Equal(3, pages.Count);
		Assert.Contains(TextDecoder.am("LwBDAG8AdQBuAHQAIAA=") + "3" + TextDecoder.am("DQA="), pdf);
		Assert.Equal(3, Regex.Matches(pdf, Regex.Escape(TextDecoder.am("IABCAFQAIAAuADUAMAAgAC4ANQAwACAALgA5ADAAIAByAGcADQAgAC8ARgAwACAA"))).Count);
		foreach (Match page in pages)
		{
			Assert.Contains(page.Groups[1].Value + " 0 obj\r\n<< " + TextDecoder.am("LwBSAGUAYwB0ACAAWwAgAA=="), pdf);
		}
		Assert.Equal(4, Regex.Matches(File.ReadAllText(trace), Regex.Escape(TextDecoder.am("DQAKAA=="))).Count);
	}
}
