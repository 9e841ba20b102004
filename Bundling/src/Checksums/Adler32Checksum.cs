/*
 * Keeps a running Adler-32 checksum over bytes. The low 16 bits hold the byte sum A and the high
 * 16 bits the running sum B, both taken modulo 65521. Reset starts them at A=1 and B=0.
 */
using System;
namespace Checksums
{
	internal sealed class Adler32Checksum : IChecksum
	{
		private static readonly uint Modulus = 65521u;

		private uint checksum;

		public Adler32Checksum()
		{
			Reset();
		}

		public void Reset()
		{
			checksum = 1u;
		}

		/// <summary>
		/// Only the low 8 bits of value count. For example, from the reset state, 97 gives A=98 and
		/// B=98, so Value becomes 0x00620062.
		/// </summary>
		public void Update(int value)
		{
			uint sumA = (checksum & 65535);
			uint sumB = (checksum >> 16);
			sumA = (uint)((sumA + (value & 255)) % Modulus);
			sumB = (sumA + sumB) % Modulus;
			checksum = (sumB << 16) + sumA;
		}

		public void Update(byte[] buffer)
		{
			Update(buffer, 0, buffer.Length);
		}

		public void Update(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(TextDecoder.am("YgB1AGYA"));
			}
			if (offset < 0 || count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentOutOfRangeException();
			}
			uint sumA = checksum & 65535;
			uint sumB = checksum >> 16;
			while (count > 0)
			{
				// Summing at most 3800 bytes before reducing keeps B below 2^32, so the modulo
				// runs once per block instead of once per byte.
				int blockLength = 3800;
				if (blockLength > count)
				{
					blockLength = count;
				}
				count -= blockLength;
				while (--blockLength >= 0)
				{
					sumA += buffer[offset++] & 255u;
					sumB += sumA;
				}
				sumA %= Modulus;
				sumB %= Modulus;
			}
			checksum = (sumB << 16) | sumA;
		}

		public long Value
		{
			get
			{
				return checksum;
			}
		}
	}
}
