/*
 * Keeps a document's fonts in insertion order and creates FontObject entries on demand.
 * FindOrAddItem keys a font on the top values of three RenderContext stacks (FontIds, ed,
 * m7lpkxdVv). It reuses a matching entry or creates a new one, and either way stores the font's
 * BaseFont in context.FontName.
 */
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
			// Each font's Index equals its position in Items, which TreeExporter uses as the
			// font's name number.
			item.SetIndex(Items.Count);
			item.Reference();
			item.WriteDictionary();
			if (item.BaseFont.IndexOf(TextDecoder.am("")) == -1 && item.BaseFont.IndexOf(TextDecoder.am("")) == -1)
			{
				item.AddStandardEncoding();
			}
			Items.Add(item);
		}

		public object FindOrAddItem(XrefTable xref, RenderContext context)
		{
			int index = Items.Count;
			bool found = false;
			// Searches from the newest entry backwards, so when duplicates exist the last-added
			// match wins.
			while (!found && index > 0)
			{
				index--;
				if (((FontObject)Items[index]).Id == ((StackValue)context.FontIds[context.FontIds.Count - 1]).Value && ((FontObject)Items[index]).vGxhjreWo == ((StackValue)context.ed[context.ed.Count - 1]).Value && ((FontObject)Items[index]).N9rE4obhZ == ((StackValue)context.m7lpkxdVv[context.m7lpkxdVv.Count - 1]).Value)
				{
					found = true;
				}
			}
			if (found)
			{
				context.FontName = ((FontObject)Items[index]).BaseFont;
				return Items[index];
			}
			// With no exact match, the first entry with the same id lends its Name to the new
			// font, even though its other two values differ.
			TextBuilder name = new TextBuilder(200);
			name.Append(TextDecoder.am(""));
			for (index = 0; index < Items.Count; index++)
			{
				if (((StackValue)context.FontIds[context.FontIds.Count - 1]).Value == ((FontObject)Items[index]).Id)
				{
					name = ((FontObject)Items[index]).Name;
					break;
				}
			}
			// Each stack is read at Count - 1, so all three must be non-empty when this is called.
			FontObject item = new FontObject(xref, ((StackValue)context.FontIds[context.FontIds.Count - 1]).Value, name, ((StackValue)context.ed[context.ed.Count - 1]).Value, ((StackValue)context.m7lpkxdVv[context.m7lpkxdVv.Count - 1]).Value);
			item.SetIndex(Items.Count);
			item.Reference();
			item.WriteDictionary();
			if (item.BaseFont.IndexOf(TextDecoder.am("")) == -1 && item.BaseFont.IndexOf(TextDecoder.am("")) == -1)
			{
				item.AddStandardEncoding();
			}
			Items.Add(item);
			context.FontName = item.BaseFont;
			return item;
		}
	}
}
