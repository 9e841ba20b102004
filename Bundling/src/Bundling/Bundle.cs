using System;
namespace Bundling
{
	internal class Bundle
	{
		public Bundle(string name)
		{
			this.Entries = new global::System.Collections.ArrayList();
			this.Name = name;
		}

		public long ComputeTotalSize()
		{
			// The sum is a long, so a total beyond int.MaxValue stays right. An empty
			// bundle gives 0.
			long num = 0;
			global::System.Collections.IEnumerator enumerator = this.Entries.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					// Every item in Entries must be an Entry, or the cast throws
					// InvalidCastException.
					global::Entry entry = (global::Entry)enumerator.Current;
					byte[] data = entry.GetData();
					bool flag = data == null;
					if (flag)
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
				global::System.IDisposable disposable = enumerator as global::System.IDisposable;
				bool flag2 = disposable != null;
				if (flag2)
				{
					disposable.Dispose();
				}
			}
			return num;
		}

		public string Name;

		public global::System.Collections.ArrayList Entries;
	}
}
