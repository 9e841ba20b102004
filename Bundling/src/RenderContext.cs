using System.Collections;

internal class RenderContext
{
	public string pPUHiO7tk = "";

	public ArrayList eg = new ArrayList();

	public ArrayList I6Q8Jjf12 = new ArrayList();

	public ArrayList ed = new ArrayList();

	public ArrayList m7lpkxdVv = new ArrayList();

	public TextBuilder ej = new TextBuilder();
}
