internal class Entry
{
	public int Size;

	private byte[] data;

	public Entry(int size, byte[] data)
	{
		Size = size;
		this.data = data;
	}

	public byte[] GetData()
	{
		return data;
	}
}
