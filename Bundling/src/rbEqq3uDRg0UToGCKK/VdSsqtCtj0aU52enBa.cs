namespace rbEqq3uDRg0UToGCKK
{
	internal enum VdSsqtCtj0aU52enBa
	{
		uHRfqFNKK = 1,
		VAEGulH9R = 2
	}
}
