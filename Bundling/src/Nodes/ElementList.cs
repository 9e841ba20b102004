using System;
using System.Collections;
using Fonts;
namespace Nodes
{
	internal class ElementList
	{
		public ArrayList Items;

		public ElementList(XrefTable xref)
		{
			Items = new ArrayList();
		}

		public void AddItem(XrefTable xref, int id, TextBuilder name)
		{
			FontObject item = new FontObject(xref, id, name, 0, 0);
			item.ch(Items.Count);
			item.Reference();
			item.ci();
			if (item.Qfd4FgIuq.IndexOf(TextDecoder.am("")) == -1 && item.Qfd4FgIuq.IndexOf(TextDecoder.am("")) == -1)
			{
				item.l5gQgOStK();
			}
			Items.Add(item);
		}

		public object FindOrAddItem(XrefTable xref, RenderContext context)
		{
			int index = Items.Count;
			bool found = false;
			while (!found && index > 0)
			{
				index--;
				if (((FontObject)Items[index]).ce == ((StackValue)context.I6Q8Jjf12[context.I6Q8Jjf12.Count - 1]).Value && ((FontObject)Items[index]).vGxhjreWo == ((StackValue)context.ed[context.ed.Count - 1]).Value && ((FontObject)Items[index]).N9rE4obhZ == ((StackValue)context.m7lpkxdVv[context.m7lpkxdVv.Count - 1]).Value)
				{
					found = true;
				}
			}
			if (found)
			{
				context.ej = ((FontObject)Items[index]).Qfd4FgIuq;
				return Items[index];
			}
			TextBuilder name = new TextBuilder(200);
			name.Append(TextDecoder.am(""));
			for (index = 0; index < Items.Count; index++)
			{
				if (((StackValue)context.I6Q8Jjf12[context.I6Q8Jjf12.Count - 1]).Value == ((FontObject)Items[index]).ce)
				{
					name = ((FontObject)Items[index]).ROCpSlkq9;
					break;
				}
			}
			FontObject item = new FontObject(xref, ((StackValue)context.I6Q8Jjf12[context.I6Q8Jjf12.Count - 1]).Value, name, ((StackValue)context.ed[context.ed.Count - 1]).Value, ((StackValue)context.m7lpkxdVv[context.m7lpkxdVv.Count - 1]).Value);
			item.ch(Items.Count);
			item.Reference();
			item.ci();
			if (item.Qfd4FgIuq.IndexOf(TextDecoder.am("")) == -1 && item.Qfd4FgIuq.IndexOf(TextDecoder.am("")) == -1)
			{
				item.l5gQgOStK();
			}
			Items.Add(item);
			context.ej = item.Qfd4FgIuq;
			return item;
		}
	}
}
