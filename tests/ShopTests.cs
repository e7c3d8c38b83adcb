// The upgrades shop and the options screen, through the menus' own buttons.
using UnityEngine;

public class ShopTests : Play
{
	// A main menu button, then the frames of the slide to its screen.
	static void Open(string menu)
	{
		Click(menu);
		Wait(4);
	}

	// The shop button drawn with this texture in row 0, 1 or 2 of the page.
	static GUIRecord Item(string texture, int row = 0)
	{
		return Drawn("Button").FirstOrDefault(b => b.text == texture && b.rect.y == 192 + 80 * row);
	}

	// Clicks the item, then one frame so that the paused weapons and turrets read the inventory.
	static void Buy(string texture, int row = 0)
	{
		GUIRecord b = Item(texture, row);
		Click(b.rect.x + 32, b.rect.y + 32);
		Engine.Step();
	}

	// The price, "Owned" or "Max" label on an item.
	static GUIRecord Price(string texture, int row = 0)
	{
		GUIRecord b = Item(texture, row);
		return Drawn("Label").Last(l => l.rect.y == b.rect.y + 42 && l.rect.x > b.rect.x && l.rect.x < b.rect.x + b.rect.width);
	}

	[Fact]
	public void BuysWeaponsAndUpgradesThatReachTheWeapons()
	{
		Inventory.money = 10000;
		Open("UPGRADES");
		Assert.Null(Item("damage", 1)); // no MP5 upgrades before the MP5
		Buy("mp5", 1);
		Assert.True(Inventory.hasMP5);
		Assert.Equal("Owned", Price("mp5", 1).text);
		Assert.NotNull(Item("damage", 1));
		int spent = Shop.weaponPrices[1];
		Assert.Equal(10000 - spent, Inventory.money);

		// pistol clip size, level by level, up to the weapons while paused
		Buy("clipSize");
		Assert.Equal(Shop.pistolUpgradeValues[1][1], scene.weapons.magazineMaxAmmo[0]);
		Assert.NotNull(Find("Clip size of the weapon\nUpgrades 1/5", "Label"));
		for (int i = 0; i < 5; i++)
			Buy("clipSize"); // the last click, at level 5, buys nothing
		spent += Shop.pistolUpgradesPrices[1].Sum();
		Assert.Equal(5, Inventory.PistolUpgrades[1]);
		Assert.Equal("Max", Price("clipSize").text);
		Assert.Equal(10000 - spent, Inventory.money);
		Assert.Equal(Shop.pistolUpgradeValues[1][5], scene.weapons.magazineMaxAmmo[0]);
	}

	[Fact]
	public void PriceAboveTheMoneyBuysNothing()
	{
		Inventory.money = Shop.weaponPrices[1] - 1;
		Open("UPGRADES");
		Assert.Equal("tooExpensive", Price("mp5", 1).style);
		Assert.Equal("affordable", Price("damage").style);
		Buy("mp5", 1);
		Assert.False(Inventory.hasMP5);
		Assert.Equal(Shop.weaponPrices[1] - 1, Inventory.money);
		Assert.NotNull(Find("MP5 - 9mm submachine gun.\nSelect with '2'", "Label")); // under the mouse

		// the exact price is enough
		Inventory.money++;
		Engine.Step();
		Assert.Equal("affordable", Price("mp5", 1).style);
		Buy("mp5", 1);
		Assert.True(Inventory.hasMP5);
		Assert.Equal(0, Inventory.money);
	}

	[Fact]
	public void TurretsAndBarricadesOnTheLastPage()
	{
		Inventory.money = 10000;
		Open("UPGRADES");
		Click("NEXT");
		Engine.Step();
		Assert.NotNull(Item("sniper"));
		Click("NEXT");
		Engine.Step();
		Assert.Null(Find("NEXT"));

		// the left turret and one level of each of its upgrades reach it while paused
		Buy("turret");
		Buy("damage");
		Buy("rateOfFire");
		Buy("range");
		AutomaticWeaponController t = scene.leftTurret;
		Assert.True(t.activated);
		Assert.False(scene.rightTurret.activated);
		Assert.Equal(Shop.browningUpgradeValues[0][1], t.bulletDamage);
		Assert.Equal(Shop.browningUpgradeValues[1][1] / 10f, t.fireRate);
		Assert.Equal(Shop.browningUpgradeValues[2][1] / 10f, t.radius);

		Buy("leftBarricade", 2);
		Assert.Equal(1, Inventory.barricadeUpgrades[0]);
		Assert.Equal(10000 - Shop.weaponPrices[6] - Shop.browningUpgradesPrices.Sum(p => p[0]) - Shop.barricadesUpgradesPrices[0], Inventory.money);

		Click("PREVIOUS");
		Engine.Step();
		Assert.NotNull(Item("sniper"));

		// the next game's left barricade has the upgrade's extra HP
		Click("BACK");
		Start();
		Assert.Equal(100 + Shop.barricadesUpgradeValues[1], GameController.barricadeHP[0]);
		Assert.Equal(100, GameController.barricadeHP[1]);
	}

	[Fact]
	public void OptionsSlidersAndClearProgress()
	{
		Inventory.money = 500;
		Inventory.hasMP5 = Inventory.hasRTurret = true;
		Inventory.PistolUpgrades[0] = 3;
		Inventory.barricadeUpgrades[2] = 2;
		Open("OPTIONS");
		GUIRecord[] s = Drawn("HorizontalSlider").ToArray(); // volume, sensitivity
		Click(s[0].rect.x + s[0].rect.width / 4, s[0].rect.y + 10);
		Click(s[1].rect.x + s[1].rect.width / 2, s[1].rect.y + 10);
		Engine.Step();
		Assert.Equal(0.25f, AudioListener.volume, 3);
		Assert.Equal(1.1f, Inventory.sensitivity, 3);
		Assert.Equal(5.5f, scene.bodyLook.sensitivityX, 3);
		Assert.Equal(5.5f, scene.cameraLook.sensitivityY, 3);

		Click("CLEAR PROGRESS");
		Assert.Equal(0, Inventory.money);
		Assert.Equal(1, Inventory.weaponsOwned());
		Assert.True(Inventory.hasPistol);
		Assert.False(Inventory.hasRTurret);
		Assert.Equal(0, Inventory.PistolUpgrades[0] + Inventory.barricadeUpgrades[2]);
		Assert.Equal(1.1f, Inventory.sensitivity, 3);
	}
}
