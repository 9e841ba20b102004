internal class ContentStyleEntry
{
	public TextBuilder rwayWMQXL;

	public float grnekso8h;

	public float VAEGulH9R;

	public float o9uJjwGHV;

	public float PN3QSk8ED;

	public int I6Q8Jjf12;

	public ContentStyleEntry()
	{
		rwayWMQXL = new TextBuilder();
	}

	public ContentStyleEntry(TextBuilder rwayWMQXL, float grnekso8h, float VAEGulH9R, float o9uJjwGHV, float PN3QSk8ED, int I6Q8Jjf12)
	{
		this.rwayWMQXL = rwayWMQXL;
		this.grnekso8h = grnekso8h;
		this.VAEGulH9R = VAEGulH9R;
		this.o9uJjwGHV = o9uJjwGHV;
		this.PN3QSk8ED = PN3QSk8ED;
		this.I6Q8Jjf12 = I6Q8Jjf12;
	}
}
