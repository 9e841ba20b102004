namespace Checksums
{
	internal interface IChecksum
	{
		void Reset();

		void Update(int value);

		void Update(byte[] buffer);

		void Update(byte[] buffer, int offset, int count);

		long Value { get; }
	}
}
