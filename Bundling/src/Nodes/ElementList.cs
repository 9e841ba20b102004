using System;
using System.Collections;
using bkjEWsjvpBNMsYX7oe;
using ZkaGO4yn3lpJmsAigQL;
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
			a9g6pWAurTsiPIHAVh item = new a9g6pWAurTsiPIHAVh(xref, id, name, 0, 0);
			item.ch(Items.Count);
			item.KFGJkVgvq();
			item.ci();
			if (item.Qfd4FgIuq.MKXw8MSaZ(TextDecoder.am("")) == -1 && item.Qfd4FgIuq.MKXw8MSaZ(TextDecoder.am("")) == -1)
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
				if (((a9g6pWAurTsiPIHAVh)Items[index]).ce == ((af)context.I6Q8Jjf12[context.I6Q8Jjf12.Count - 1]).o9uJjwGHV && ((a9g6pWAurTsiPIHAVh)Items[index]).vGxhjreWo == ((af)context.ed[context.ed.Count - 1]).o9uJjwGHV && ((a9g6pWAurTsiPIHAVh)Items[index]).N9rE4obhZ == ((af)context.m7lpkxdVv[context.m7lpkxdVv.Count - 1]).o9uJjwGHV)
				{
					found = true;
				}
			}
			if (found)
			{
				context.ej = ((a9g6pWAurTsiPIHAVh)Items[index]).Qfd4FgIuq;
				return Items[index];
			}
			TextBuilder name = new TextBuilder(200);
			name.fc(TextDecoder.am(""));
			for (index = 0; index < Items.Count; index++)
			{
				if (((af)context.I6Q8Jjf12[context.I6Q8Jjf12.Count - 1]).o9uJjwGHV == ((a9g6pWAurTsiPIHAVh)Items[index]).ce)
				{
					name = ((a9g6pWAurTsiPIHAVh)Items[index]).ROCpSlkq9;
					break;
				}
			}
			a9g6pWAurTsiPIHAVh item = new a9g6pWAurTsiPIHAVh(xref, ((af)context.I6Q8Jjf12[context.I6Q8Jjf12.Count - 1]).o9uJjwGHV, name, ((af)context.ed[context.ed.Count - 1]).o9uJjwGHV, ((af)context.m7lpkxdVv[context.m7lpkxdVv.Count - 1]).o9uJjwGHV);
			item.ch(Items.Count);
			item.KFGJkVgvq();
			item.ci();
			if (item.Qfd4FgIuq.MKXw8MSaZ(TextDecoder.am("")) == -1 && item.Qfd4FgIuq.MKXw8MSaZ(TextDecoder.am("")) == -1)
			{
				item.l5gQgOStK();
			}
			Items.Add(item);
			context.ej = item.Qfd4FgIuq;
			return item;
		}
	}
}
