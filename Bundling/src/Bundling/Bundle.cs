using System;
using System.Collections;
namespace Bundling
{
	internal class Bundle
	{
		public Bundle(string name)
		{
			this.Entries = new ArrayList();
			this.Name = name;
		}

		public long ComputeTotalSize()
		{
			// The sum is a long, so a total beyond int.MaxValue stays right. An empty
			// bundle gives 0.
			long num = 0;
			IEnumerator enumerator = this.Entries.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					// Every item in Entries must be an Entry, or the cast throws
					// InvalidCastException.
					Entry entry = (Entry)enumerator.Current;
					byte[] data = entry.GetData();
					if (data == null)
					{
						num += entry.Size;
					}
					else
					{
						// Loaded data takes precedence over the recorded Size, so an entry holding
						// 10 bytes with Size 4 adds 10. GetData is called once.
						num += data.Length;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return num;
		}

		public string Name;

		public ArrayList Entries;
	}
}
