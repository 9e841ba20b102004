namespace DXW4SgqGwZPlc6KYsr
{
	internal interface Eruarml3wNBkPNyNro
	{
		void Reset();

		void Update(int value);

		void Update(byte[] buffer);

		void Update(byte[] buffer, int offset, int count);

		long Value { get; }
	}
}
