using System.Collections;

internal class RenderContext
{
	public string TracePath = "";

	public ArrayList PendingLinks = new ArrayList();

	public ArrayList FontIds = new ArrayList();

	public ArrayList ed = new ArrayList();

	public ArrayList m7lpkxdVv = new ArrayList();

	public TextBuilder FontName = new TextBuilder();
}
