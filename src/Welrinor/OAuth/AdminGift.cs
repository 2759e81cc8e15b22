/*
 * A plain data holder for a gift's identifier and its coin award.
 */
namespace Welrinor.OAuth {
	public class AdminGift {
		public string Id;
		public int AwardCoins;
	}
}
