/*
 * Holds game-wide statistics in static fields that the enemy and bird scripts increment directly,
 * and derives 24 achievements from them. Every five seconds the component's Update tests indices 0
 * to 23 with isAchivementEarnt, keeps the highest earned count seen, and recounts owned weapons
 * from the Inventory flags. Weapon and turret upgrade totals are refreshed only when
 * isWeaponMaxUpgraded runs, which happens through achievement 18. Because index 18 is tested
 * before 20 in the same pass, achievement 20 reads turret totals that were just refreshed.
 */
using UnityEngine;

public class Achivements : MonoBehaviour {
	
	public static int enemiesKilled,
		moneyEarnt,
		birdsKilled,
		
		currEnemiesGrenade,// grenade in one grenade lunch
		maxEnemiesGrenade,
		
		headshot,
		currHeadshotInARow,// headshot in a row
		maxHeadshotInARow,
		
		weaponsOwned,
		
		pistolUpgrades,
		mp5Upgrades,
		mosbergUpgrades,
		sniperUpgrades,
		scarUpgrades,
		rg6Upgrades,
		lTurretUpgrades,
		rTurretUpgrades,
		barricadesUpgrades,
		
		maxWaveReached,
		achivementsEarnt;
	
	public static float timeSpent;
	
	/// <summary>
	/// Seconds left until the next achievement pass; starting at 5 means the first pass runs five
	/// seconds after load.
	/// </summary>
	private float cooldown = 5;
	
	// Use this for initialization
	void Start () {
		// Every statistic is static, so each new instance of this component zeroes the values
		// shared by all scripts.
		reset();
	}
	
	// Update is called once per frame
	void Update () {
		
		cooldown -= Time.deltaTime;
		
		if (cooldown < 0)
		{
			cooldown = 5;
			
			int n = 0;
			
			// Achievement 23 compares against achivementsEarnt from the previous pass, so it can
			// only register on the pass after the other 23 are all earned.
			for (int i = 0; i < 24; i++)
			{
				if (isAchivementEarnt(i))
					n++;
			}
			
			// Max keeps the stored count from ever dropping, even if a later pass finds fewer
			// earned.
			achivementsEarnt = Mathf.Max(n, achivementsEarnt);
			
			// Counts the six weapon flags here rather than on purchase, so achievement 17 can lag
			// a purchase by up to five seconds.
			weaponsOwned = (Inventory.hasPistol ? 1 : 0) +
			(Inventory.hasMP5 ? 1 : 0) +
			(Inventory.hasMosberg ? 1 : 0) +
			(Inventory.hasSniper ? 1 : 0) +
			(Inventory.hasFNSCAR ? 1 : 0) +
			(Inventory.hasRG6 ? 1 : 0);
		}
	}
	
	public static void reset()
	{
		enemiesKilled = 0;
		timeSpent = 0;
		moneyEarnt = 0;
		birdsKilled = 0;
		
		currEnemiesGrenade = 0;
		maxEnemiesGrenade = 0;
		
		headshot = 0;
		currHeadshotInARow = 0;
		maxHeadshotInARow = 0;
		
		// Starts at 1 before the first recount, which then replaces it with the count from the
		// Inventory flags.
		weaponsOwned = 1;
		pistolUpgrades = 0;
		mp5Upgrades = 0;
		mosbergUpgrades = 0;
		sniperUpgrades = 0;
		scarUpgrades = 0;
		rg6Upgrades = 0;
		lTurretUpgrades = 0;
		rTurretUpgrades = 0;
		barricadesUpgrades = 0;
		maxWaveReached = 0;
		
		achivementsEarnt = 0;
	}
	
	/// <summary>
	/// Sums each Inventory upgrade array into its total, then returns true when any of the five
	/// three-slot weapons totals 15 or the sniper's two slots total 10. Turret totals are refreshed
	/// here but not tested, and barricadesUpgrades is not set by this method.
	/// </summary>
	public static bool isWeaponMaxUpgraded()
	{
		pistolUpgrades = Inventory.PistolUpgrades[0] + Inventory.PistolUpgrades[1] + Inventory.PistolUpgrades[2];
		mp5Upgrades = Inventory.MP5Upgrades[0] + Inventory.MP5Upgrades[1] + Inventory.MP5Upgrades[2];
		mosbergUpgrades = Inventory.MosbergUpgrades[0] + Inventory.MosbergUpgrades[1] + Inventory.MosbergUpgrades[2];
		sniperUpgrades = Inventory.SniperUpgrades[0] + Inventory.SniperUpgrades[1];
		scarUpgrades = Inventory.FNSCARUpgrades[0] + Inventory.FNSCARUpgrades[1] + Inventory.FNSCARUpgrades[2];
		rg6Upgrades = Inventory.RG6Upgrades[0] + Inventory.RG6Upgrades[1] + Inventory.RG6Upgrades[2];
		lTurretUpgrades = Inventory.LTurretUpgrades[0] + Inventory.LTurretUpgrades[1] + Inventory.LTurretUpgrades[2];
		rTurretUpgrades = Inventory.RTurretUpgrades[0] + Inventory.RTurretUpgrades[1] + Inventory.RTurretUpgrades[2];
		
		if (Mathf.Max (new int[5] {pistolUpgrades, mp5Upgrades, mosbergUpgrades, scarUpgrades, rg6Upgrades}) == 15)
			return true;
		if (sniperUpgrades == 10)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Maps an index from 0 to 23 to a threshold test; the strict comparisons mean index 3 needs
	/// moneyEarnt of at least 100. Any other index returns false.
	/// </summary>
	public static bool isAchivementEarnt(int i)
	{
		bool ret = false;
		
		switch(i)
		{
		case 0:
			if (maxWaveReached > 9)
				ret = true;
			break;
		case 1:
			if (maxWaveReached > 49)
				ret = true;
			break;
		case 2:
			if (maxWaveReached > 99)
				ret = true;
			break;
		case 3:
			if (moneyEarnt > 99)
				ret = true;
			break;
		case 4:
			if (moneyEarnt > 999)
				ret = true;
			break;
		case 5:
			if (moneyEarnt > 9999)
				ret = true;
			break;
		case 6:
			if (timeSpent > 30 * 60)
				ret = true;
			break;
		case 7:
			if (timeSpent > 60 * 60)
				ret = true;
			break;
		case 8:
			if (timeSpent > 120 * 60)
				ret = true;
			break;
		case 9:
			if (enemiesKilled > 99)
				ret = true;
			break;
		case 10:
			if (enemiesKilled > 999)
				ret = true;
			break;
		case 11:
			if (enemiesKilled > 9999)
				ret = true;
			break;
		case 12:
			// maxEnemiesGrenade holds the best single-explosion tally, so this needs 3 or more
			// kills from one grenade.
			if (maxEnemiesGrenade > 2)
				ret = true;
			break;
		case 13:
			if (maxEnemiesGrenade > 4)
				ret = true;
			break;
		case 14:
			if (maxHeadshotInARow > 4)
				ret = true;
			break;
		case 15:
			if (headshot > 9)
				ret = true;
			break;
		case 16:
			if (headshot > 99)
				ret = true;
			break;
		case 17:
			if (weaponsOwned == 6)
				ret = true;
			break;
		case 18:
			// Also refreshes the upgrade totals that case 20 reads later in the same pass.
			if (isWeaponMaxUpgraded())
				ret = true;
			break;
		case 19:
			if (barricadesUpgrades == 15)
				ret = true;
			break;
		case 20:
			if (Mathf.Max(rTurretUpgrades, lTurretUpgrades) == 15)
				ret = true;
			break;
		case 21:
			if (birdsKilled > 0)
				ret = true;
			break;
		case 22:
			if (birdsKilled > 9)
				ret = true;
			break;
		case 23:
			if (achivementsEarnt > 22)
				ret = true;
			break;
		default:
			ret = false;
			break;
		}
		
		return ret;
	}
}
