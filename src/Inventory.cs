/*
 * The player's static state: money, owned weapons and turrets, upgrade levels (0 to 5 a slot) and the
 * mouse sensitivity option. clearProgress puts all but the sensitivity back to the start.
 */
public static class Inventory {
	
	public static int money;
	
	public static bool hasPistol = true,
		hasMP5,
		hasMosberg,
		hasSniper,
		hasFNSCAR,
		hasRG6,
		hasLTurret,
		hasRTurret;
	
	public static int[] PistolUpgrades = new int[3],
		MP5Upgrades = new int[3],
		MosbergUpgrades = new int[3],
		SniperUpgrades = new int[2],
		FNSCARUpgrades = new int[3],
		RG6Upgrades = new int[3],
		LTurretUpgrades = new int[3],
		RTurretUpgrades = new int[3],
		barricadeUpgrades = new int[3];// 0 left, 1 bridge, 2 right
	
	public static float sensitivity = 1;
	
	public static int weaponsOwned()
	{
		return (hasPistol ? 1 : 0) + (hasMP5 ? 1 : 0) + (hasMosberg ? 1 : 0) + (hasSniper ? 1 : 0) + (hasFNSCAR ? 1 : 0) + (hasRG6 ? 1 : 0);
	}
	
	public static void clearProgress()
	{
		money = 0;
		
		hasPistol = true;
		hasMP5 = hasMosberg = hasSniper = hasFNSCAR = hasRG6 = false;
		hasLTurret = hasRTurret = false;
		
		foreach (int[] upgrades in new int[][] {PistolUpgrades, MP5Upgrades, MosbergUpgrades, SniperUpgrades, FNSCARUpgrades, RG6Upgrades, LTurretUpgrades, RTurretUpgrades, barricadeUpgrades})
			System.Array.Clear(upgrades);
	}
}
