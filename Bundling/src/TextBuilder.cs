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

	public void Append(string value)
	{
		text.Append(value);
	}

	public void Append(TextBuilder other)
	{
		text.Append(other.text.ToString());
	}

	public int IndexOf(string value)
	{
		return text.ToString().IndexOf(value, System.StringComparison.Ordinal);
	}

	public void Clear()
	{
		text.Length = 0;
	}

	public override string ToString()
	{
		return text.ToString();
	}
}
