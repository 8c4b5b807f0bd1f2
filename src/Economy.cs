/// <summary>
/// Spends the player's credits and premium currency, kept in the player counters CREDITS and
/// PREMIUM.
/// </summary>
public class Economy
{
	public const string CREDITS = "credits";
	public const string PREMIUM = "premium";
	
	/// <summary>
	/// Takes amount from the balance and returns true when it covers it; else changes nothing.
	/// </summary>
	private static bool spend(Player player, string balance, int amount)
	{
		bool retVal = false;
		int current = player.getCounter(balance);
		if(current >= amount)
		{
			player.setCounter(balance, current - amount);
			retVal = true;
		}
		return retVal;
	}
	
	public static bool spendCredits(Player player, int amount, string category, string item)
	{
		return spend(player, CREDITS, amount);
	}
	
	public static bool spendPremium(Player player, int amount, string category, string item)
	{
		return spend(player, PREMIUM, amount);
	}
}
