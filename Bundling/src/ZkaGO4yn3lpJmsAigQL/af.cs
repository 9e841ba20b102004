namespace ZkaGO4yn3lpJmsAigQL
{
	internal class af
	{
		public int o9uJjwGHV;
	}
}
