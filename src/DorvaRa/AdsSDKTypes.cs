/*
 * Declares the callback signatures and result codes that report the outcome of purchases and
 * rewarded videos.
 */
namespace DorvaRa
{
	public delegate void IAPDelegate(IAPResult result, string ID);

	public enum IAPResult
	{
		success = 0,
		fail = 1,
		error = 2,
	}

	public delegate void RewardedDelegate(VideoResult result);

	public enum VideoResult
	{
		success = 0,
		fail = 1,
		error = 2,
	}
}
