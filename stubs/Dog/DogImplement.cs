// Stand-in for the Sense3 hardware key (加密狗) that ERPWebService.Dog talks to.
// The key is a device that cannot be had here: this class always reports that no key is
// plugged in (OpenSense3 returns 128), never throws, and holds no key data, so the server
// runs in the trial mode its own code describes (3 users, 1000 documents).
using System;

public class DogImplement
{
	// 128 and above: no key found
	private const int NoKey = 128;

	public DogImplement()
	{
	}

	public int OpenSense3()
	{
		return NoKey;
	}

	public void CloseSense3()
	{
	}

	public bool CheckChainDog(string strKey)
	{
		return false;
	}

	public string GetZongBranchID()
	{
		return "";
	}

	public string GetVersionID()
	{
		return "";
	}

	public int GetUserQuantity()
	{
		return 0;
	}

	// Without a key nothing answers: the values come back as zero.
	public void EncryCode(ref int nA, ref int nB)
	{
		nA = 0;
		nB = 0;
	}

	public void DecryCode(ref int nA, ref int nB)
	{
		nA = 0;
		nB = 0;
	}
}
