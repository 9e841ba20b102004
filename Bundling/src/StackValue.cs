internal class StackValue
{
	public int Value;
}
