using System.Text;

internal class TextBuilder
{
	private StringBuilder text;

	public TextBuilder()
	{
		text = new StringBuilder();
	}

	public TextBuilder(int capacity)
	{
		text = new StringBuilder(capacity);
	}

	public void fc(string value)
	{
		text.Append(value);
	}

	public void MT2r01Kll(TextBuilder other)
	{
		text.Append(other.text.ToString());
	}

	public int MKXw8MSaZ(string value)
	{
		return text.ToString().IndexOf(value, System.StringComparison.Ordinal);
	}

	public void ez()
	{
		text.Length = 0;
	}

	public override string ToString()
	{
		return text.ToString();
	}
}
