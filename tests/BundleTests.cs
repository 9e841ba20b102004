using Bundling;
using Xunit;

public class BundleTests
{
	[Fact]
	public void TotalSizeCountsLoadedDataOrSizeWithoutWrapping()
	{
		Bundle bundle = new Bundle("b");
		Assert.Equal(0L, bundle.ComputeTotalSize());
		bundle.Entries.Add(new Entry(4, new byte[10]));
		bundle.Entries.Add(new Entry(7, null));
		Assert.Equal(17L, bundle.ComputeTotalSize());

		Bundle large = new Bundle("l");
		large.Entries.Add(new Entry(int.MaxValue, null));
		large.Entries.Add(new Entry(int.MaxValue, null));
		Assert.Equal(4294967294L, large.ComputeTotalSize());
	}
}
