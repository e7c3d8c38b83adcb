// Input: mute, pause menu, Game Over, aiming, weapon wheel and mouse look.
using UnityEngine;

public class InputTests : Play
{
	/// <summary>
	/// Pistol rounds in the magazine: slot 0 holds the pistol, which starts full at 8.
	/// </summary>
	int Ammo => scene.weapons.magazineAmmo[0];

	/// <summary>
	/// Checks both the listener volume and that a texture named by that text was drawn in the last
	/// frame.
	/// </summary>
	static void Icon(string name, float volume)
	{
		Assert.Equal(volume, AudioListener.volume);
		Assert.NotNull(Find(name, "DrawTexture"));
	}

	/// <summary>
	/// Heading about the vertical axis: a forward of +z gives 0 and turning toward +x gives a
	/// positive angle.
	/// </summary>
	static float Yaw(Vector3 f) => Mathf.Atan2(f.x, f.z) * Mathf.Rad2Deg;
	/// <summary>
	/// Tilt of a unit forward vector, positive when looking up.
	/// </summary>
	static float Pitch(Vector3 f) => MathF.Asin(f.y) * Mathf.Rad2Deg;

	[Fact]
	public void MAndSoundIconToggleVolume()
	{
		Wait(0.1f);
		Icon("sound", 1);
		Press(KeyCode.M);
		Icon("noSound", 0);
		Press(KeyCode.M);
		Icon("sound", 1);
		// the icon at (974,718,32,32); a click beside it does nothing
		Click(990, 734);
		Icon("noSound", 0);
		Click(960, 734);
		Icon("noSound", 0);
		Click(990, 734);
		Icon("sound", 1);
	}

	[Fact]
	public void EscapeMenuBlocksFireUntilContinue()
	{
		Start();
		// A click at the screen centre fires one pistol round, so the magazine drops from 8 to 7.
		Click(512, 384);
		Assert.Equal(7, Ammo);
		Press(KeyCode.Escape);
		Assert.True(GUIScript.paused);
		Wait(2);
		foreach (string b in new[] { "CONTINUE", "ACHIEVEMENTS", "UPGRADES", "OPTIONS", "ABOUT" })
			Assert.NotNull(Find(b, "Button"));
		// This click lands on no menu button, and it must not fire while the game is paused.
		Click(100, 384);
		Assert.Equal(7, Ammo);
		Click("CONTINUE");
		Assert.False(GUIScript.paused);
		// past the pistol's cool-down
		Wait(0.3f);
		Click(512, 384);
		Assert.Equal(6, Ammo);
	}

	[Fact]
	public void MenuAfterGameOverBlocksFire()
	{
		Start();
		// A broken barricade ends the game; after about 7 s the Game Over label is gone and the
		// paused start menu shows.
		GameController.barricadeHP[1] = 0;
		Wait(0.5f);
		Assert.NotNull(Find("Game Over", "Label"));
		Wait(7);
		Assert.Null(Find("Game Over", "Label"));
		Assert.True(GUIScript.paused);
		Assert.NotNull(Find("START", "Button"));
		Click(100, 384);
		Assert.Equal(8, Ammo);
	}

	[Fact]
	public void ShiftAimsZoomsAndSlowsLook()
	{
		Inventory.sensitivity = 2;
		Inventory.hasSniper = true;
		Start();
		Camera cam = Camera.main;
		// Unaimed, the look sensitivity is five times Inventory.sensitivity (2 gives 10); while
		// aiming, it is the raw value (2).
		void Check(float fov, float sens)
		{
			Assert.Equal(fov, cam.fieldOfView);
			foreach (MouseLook l in new[] { scene.bodyLook, scene.cameraLook })
			{
				Assert.Equal(sens, l.sensitivityX);
				Assert.Equal(sens, l.sensitivityY);
			}
		}
		Check(60, 10);
		Input.SetKey(KeyCode.LeftShift, true);
		Wait(0.5f);
		Check(scene.weapons.fieldOfViewZoom[0], 2);
		Assert.False(scene.weapons.sniperSight.enabled);
		Input.SetKey(KeyCode.LeftShift, false);
		Wait(0.5f);
		Check(60, 10);
		// the sniper shows its sight while aiming
		Axis("Mouse ScrollWheel", 1);
		Wait(1.1f);
		// Scrolling up from the pistol (0) skips the unowned slots 1 and 2 and lands on the sniper
		// (3).
		Assert.Equal(3, scene.weapons.currentWeapon);
		Input.SetKey(KeyCode.LeftShift, true);
		Wait(0.5f);
		Check(scene.weapons.fieldOfViewZoom[3], 2);
		Assert.True(scene.weapons.sniperSight.enabled);
		Input.SetKey(KeyCode.LeftShift, false);
		Wait(0.5f);
		Check(60, 10);
		Assert.False(scene.weapons.sniperSight.enabled);
		// a switch, or a reload, with the key let go meanwhile, ends the aim
		Input.SetKey(KeyCode.LeftShift, true);
		Wait(0.5f);
		Axis("Mouse ScrollWheel", 1);
		Input.SetKey(KeyCode.LeftShift, false);
		Wait(1.1f);
		// Up from the sniper wraps round to the pistol, because the slots above it are not owned.
		Assert.Equal(0, scene.weapons.currentWeapon);
		Check(60, 10);
		Assert.False(scene.weapons.sniperSight.enabled);
		Input.SetKey(KeyCode.LeftShift, true);
		Wait(0.5f);
		// One shot leaves 7 rounds; after the cool-down, R starts a reload, and the 1.1 s wait
		// covers the reload and the end of the aim.
		Click(512, 384);
		Wait(0.3f);
		Press(KeyCode.R);
		Input.SetKey(KeyCode.LeftShift, false);
		Wait(1.1f);
		Assert.Equal(8, Ammo);
		Check(60, 10);
	}

	[Fact]
	public void WheelSwitchesOnlyToOwnedWeapons()
	{
		Start();
		WeaponController w = scene.weapons;
		// Each scroll is followed by 1.1 s so that the switch animation finishes before the slot
		// is read.
		void Scroll(float dir, int expected)
		{
			Axis("Mouse ScrollWheel", dir);
			Wait(1.1f);
			Assert.Equal(expected, w.currentWeapon);
		}
		// only the pistol: nothing to switch to
		Scroll(1, 0);
		Scroll(-1, 0);
		Inventory.hasRG6 = true;
		// Upward scrolling goes to higher slots and wraps from 5 to 0; downward does the reverse.
		// So with the RG6 the wheel goes 0 to 5 and back.
		Scroll(1, 5);
		Scroll(-1, 0);
		// the sniper too: unowned weapons are skipped, both ways round
		Inventory.hasSniper = true;
		Scroll(1, 3);
		Scroll(1, 5);
		Scroll(1, 0);
		Scroll(-1, 5);
		Scroll(-1, 3);
	}

	[Fact]
	public void MouseTurnsAndTiltsBySensitivity()
	{
		Inventory.sensitivity = 2;
		Start();
		Transform body = scene.bodyLook.transform, cam = Camera.main.transform;
		// Records the starting angles so the assertions compare changes, not absolute headings.
		float yaw = Yaw(body.forward), pitch = Pitch(cam.forward);
		// At sensitivity 10, an axis value of 2 turns the body 20 degrees. The body stays upright,
		// and the camera's tilt does not change.
		Axis("Mouse X", 2);
		Assert.Equal(yaw + 2 * 10, Yaw(body.forward), 3);
		Assert.Equal(1, body.up.y, 4);
		Assert.Equal(pitch, Pitch(cam.forward), 3);
		// Mouse Y tilts the camera up, within 60 degrees either way
		Axis("Mouse Y", 1);
		Assert.Equal(pitch + 10, Pitch(cam.forward), 3);
		// 100 × 10 asks for 1000 degrees, which is clamped to 60 above the starting tilt; -100 is
		// clamped to 60 below it.
		Axis("Mouse Y", 100);
		Assert.Equal(pitch + 60, Pitch(cam.forward), 3);
		Axis("Mouse Y", -100);
		Assert.Equal(pitch - 60, Pitch(cam.forward), 3);
	}
}
