/*
 * Static price and value tables. Weapons follow WeaponController's order (pistol, MP5, Mossberg, sniper,
 * FN SCAR, RG6) and weaponPrices[6] is a turret. XUpgradeValues[slot][level] holds levels 0 to 5 and
 * XUpgradesPrices[slot][level] the price of the next level, 0 to 4. Values read as: damage; clip size;
 * precision, the spread in pixels; projectiles a shot; explosion radius times ten; the turret's delay
 * between shots and its range, both times ten.
 */
public static class Shop {
	
	public static int[] weaponPrices = {100, 400, 700, 1000, 1300, 1600, 800};
	
	// damage, clip size, precision
	public static int[][] pistolUpgradeValues = {
		new int[] {10, 13, 16, 20, 25, 30},
		new int[] {8, 10, 12, 14, 16, 20},
		new int[] {20, 16, 12, 9, 6, 3}};
	public static int[][] pistolUpgradesPrices = {
		new int[] {100, 200, 300, 500, 800},
		new int[] {80, 160, 240, 400, 600},
		new int[] {80, 160, 240, 400, 600}};
	
	// damage, clip size, precision
	public static int[][] mp5UpgradeValues = {
		new int[] {8, 10, 12, 15, 18, 22},
		new int[] {30, 35, 40, 45, 50, 60},
		new int[] {40, 34, 28, 22, 16, 10}};
	public static int[][] mp5UpgradesPrices = {
		new int[] {150, 300, 450, 700, 1000},
		new int[] {120, 240, 360, 550, 800},
		new int[] {120, 240, 360, 550, 800}};
	
	// damage, clip size, projectiles
	public static int[][] mosbergUpgradeValues = {
		new int[] {12, 15, 18, 22, 26, 30},
		new int[] {6, 7, 8, 9, 10, 12},
		new int[] {6, 7, 8, 9, 10, 12}};
	public static int[][] mosbergUpgradesPrices = {
		new int[] {200, 400, 600, 900, 1200},
		new int[] {150, 300, 450, 700, 1000},
		new int[] {200, 400, 600, 900, 1200}};
	
	// damage, clip size
	public static int[][] sniperUpgradeValues = {
		new int[] {60, 80, 100, 130, 160, 200},
		new int[] {5, 6, 7, 8, 9, 10}};
	public static int[][] sniperUpgradesPrices = {
		new int[] {250, 500, 750, 1100, 1500},
		new int[] {200, 400, 600, 900, 1200}};
	
	// damage, clip size, precision
	public static int[][] fnscarUpgradeValues = {
		new int[] {20, 24, 28, 32, 36, 40},
		new int[] {20, 25, 30, 35, 40, 50},
		new int[] {25, 20, 16, 12, 8, 5}};
	public static int[][] fnscarUpgradesPrices = {
		new int[] {250, 500, 750, 1100, 1500},
		new int[] {200, 400, 600, 900, 1200},
		new int[] {200, 400, 600, 900, 1200}};
	
	// damage, clip size, explosion radius (value / 10)
	public static int[][] rg6UpgradeValues = {
		new int[] {60, 80, 100, 120, 140, 160},
		new int[] {3, 4, 5, 6, 7, 8},
		new int[] {40, 50, 60, 70, 80, 100}};
	public static int[][] rg6UpgradesPrices = {
		new int[] {300, 600, 900, 1300, 1800},
		new int[] {250, 500, 750, 1100, 1500},
		new int[] {250, 500, 750, 1100, 1500}};
	
	// the turrets: damage, delay between shots (value / 10), range (value / 10)
	public static int[][] browningUpgradeValues = {
		new int[] {10, 15, 20, 25, 30, 40},
		new int[] {60, 50, 40, 30, 20, 10},
		new int[] {200, 250, 300, 350, 400, 500}};
	public static int[][] browningUpgradesPrices = {
		new int[] {200, 400, 600, 900, 1200},
		new int[] {200, 400, 600, 900, 1200},
		new int[] {150, 300, 450, 700, 1000}};
	
	// one table for the three barricades: the price of the next level, and the hit points a level adds
	public static int[] barricadesUpgradesPrices = {200, 400, 600, 900, 1200};
	public static int[] barricadesUpgradeValues = {0, 10, 20, 30, 45, 60};
}
