/*
 * Draws the game's whole immediate-mode GUI: a mute icon, the growing and shrinking wave and
 * game-over banners, and a numbered menu state machine covering the main menu, an achievements
 * grid, a three-page upgrade shop, options and an about panel. Update turns the pause/escape key
 * and the M key into changes of the shared state, and OnGUI reads that state on every GUI event to
 * draw the current panel and act on clicks. Each panel has a slide-in state, a resting state that
 * alone reacts to clicks, and a slide-out state that hands control to nextState. All three share
 * the single horizontal offset menuOffSetX. Static flags such as paused, inGame, initWave and
 * initGameOver connect this class with the rest of the game, and the shop reads and writes the
 * static Inventory, Shop and Achivements data directly.
 */
using UnityEngine;
/*
	Title Screen Scene:
	0: In Main Menu
	1: Showing Main Menu
	2: In Transition
	3: in Achivements Menu
	4: showing Achivements Menu
	5: In Transition
	6: in Upgrades Menu
	7: showing Upgrades Menu
	8: In Transition
	9: in Options Menu
	10: showing Options Menu
	11: In Transition
	12: in About Menu
	13: showing About Menu
	14: In Transition
*/
public class GUIScript : MonoBehaviour
{
	#region Attributes
	
	/// <summary>
	/// Assigned to GUI.skin at the start of every OnGUI call, so any button or label drawn without
	/// an explicit style uses this skin.
	/// </summary>
	public GUISkin guiSkin;
	/// <summary>
	/// Indexed by role: 0 narrow panel, 1 wide panel, 2 inner box, 3 owned, Max or affordable price
	/// text, 4 price the player cannot afford, 5 wave and game-over banner, 6 slider captions. At
	/// least seven entries must be assigned or OnGUI throws when it reaches the missing index.
	/// </summary>
	public GUIStyle[] styles;
	
	public GUIStyle shopTextStyle;
	
	public Texture2D crossHair;
	/// <summary>
	/// Drawn into the mute rectangle while soundOn is true; noSound is drawn there while it is
	/// false.
	/// </summary>
	public Texture2D sound;
	public Texture2D noSound;
	
	public Texture2D[] dots;
	public bool isKong = true;
	public bool isRadar = true;
	
	#region MenuGUI
	/// <summary>
	/// Holds one of the values listed in the header comment. A slide-out that finishes with
	/// nextState -1, after START or CONTINUE, leaves a value that matches no branch, so no panel is
	/// drawn during play. It starts at 0, so the main menu slides in as soon as the scene opens.
	/// </summary>
	public int menuState;
	/// <summary>
	/// Starts true so a fresh scene opens on the menu. The pause key opens the menu only while this
	/// is false, and START, CONTINUE or resuming by key clear it.
	/// </summary>
	public static bool paused = true;
	public static bool pauseMenu;
	/// <summary>
	/// Chooses between the START and CONTINUE labels, and decides whether the pause key on the main
	/// menu resumes play or quits. START sets it, and the end of the game-over banner clears it.
	/// </summary>
	public static bool inGame;
	
	/// <summary>
	/// Tracks the M-key toggle and picks which speaker icon is drawn. It does not follow the
	/// options slider, so dragging the volume to zero still shows the unmuted icon.
	/// </summary>
	private bool soundOn = true;
	/// <summary>
	/// Keeps the listener volume taken at the moment of muting so unmuting can restore it. It is
	/// static, so other classes see the same value.
	/// </summary>
	public static float volume = 1;
	/// <summary>
	/// Overwritten from AudioListener.volume on every resting options call before the slider is
	/// drawn, so the initial 1.0 matters only until the options panel is first shown.
	/// </summary>
	private float volumeSliderValue = 1.0f;
	private float sensSliderValue = 1.0f;
	/// <summary>
	/// Pixels moved per OnGUI call while a panel slides. Only the integer part of deltaTime plus
	/// this value is used. With 8 and a 0.016 s frame, (int)8.016 gives a step of 8; with 8.5 it
	/// would still be 8.
	/// </summary>
	public float menuSpeed = 8f;
	/// <summary>
	/// Horizontal shift added to every rect of a sliding panel, positive meaning right of its
	/// resting place. Slide-ins count it down to below zero, resting states snap it to 0, and
	/// slide-outs count it on down until the panel is off the left edge.
	/// </summary>
	private int menuOffSetX;
	/// <summary>
	/// Set once in Start and used only by the hover tests. The rects themselves recompute
	/// Screen.width/2 and Screen.height/2 on every call.
	/// </summary>
	private int centerX;
	private int centerY;
	/// <summary>
	/// Refreshed each OnGUI call; the hover tests subtract mouseY from it to turn a bottom-up mouse
	/// Y into the top-down Y that GUI rects use.
	/// </summary>
	private int screenHeight;
	private float mouseX;
	private float mouseY;
	
	/// <summary>
	/// Offsets from the screen centre for the narrow 288x416 panel and its five 256x64 buttons. The
	/// buttons sit 16 px inside the panel and 80 px apart vertically (-192, -112, -32, 48, 128).
	/// The last one ends at 192, leaving a 16 px margin above the panel's bottom edge at 208.
	/// </summary>
	private int boxX = -144;
	private int boxY = -208;
	private int button1X = -128;
	private int button1Y = -192;
	private int button2X = -128;
	private int button2Y = -112;
	private int button3X = -128;
	private int button3Y = -32;
	private int button4X = -128;
	private int button4Y = 48;
	private int button5X = -128;
	private int button5Y = 128;
	
	/// <summary>
	/// The wide 496x416 panel spans -248 to 248. Columns start every 80 px from -232 to 168, giving
	/// six 64 px cells with 16 px gaps and 16 px margins, since 168 + 64 = 232.
	/// </summary>
	private int box2X = -248;
	private int box2Y = -208;
	private int logro1X = -232;
	private int logro2X = -152;
	private int logro3X = -72;
	private int logro4X = 8;
	private int logro5X = 88;
	private int logro6X = 168;
	/// <summary>
	/// Four grid rows at -192, -112, -32 and 48. The fifth value, 128, is the bottom strip that
	/// holds the description box and BACK.
	/// </summary>
	private int logro1Y = -192;
	private int logro2Y = -112;
	private int logro3Y = -32;
	private int logro4Y = 48;
	private int logro5Y = 128;
	/// <summary>
	/// Split the bottom strip into a description box from -232 to -8 and a BACK button from 8 to
	/// 232, both 224 wide.
	/// </summary>
	private int backX = 8;
	private int subBoxX = -232;
	
	/// <summary>
	/// The state a slide-out adopts once its panel is fully off screen: 0 returns to the main menu
	/// slide-in, 3, 6, 9 and 12 open a submenu, and -1 leaves no menu drawn.
	/// </summary>
	private int nextState = 1;
	/// <summary>
	/// Rebuilt on every resting achievements or shop call: cleared, then set by whichever hover
	/// test matches, so it stays empty while the pointer is over no cell.
	/// </summary>
	private string descripcion = "";
	/// <summary>
	/// Entries 0 to 23 are the earned icons in row-major grid order and entry 24 is the locked
	/// icon, so 25 textures are needed. logrosDescripcion needs 24 strings in the same order.
	/// </summary>
	public Texture2D[] logros;
	public string[] logrosDescripcion;
	
	/// <summary>
	/// Page 0, 1 or 2 of the shop. Only Start resets it, so leaving and re-entering the shop
	/// returns to the last page viewed.
	/// </summary>
	private int shopPage;
	/// <summary>
	/// Shop icons. weapons holds guns 0 to 5, the turret icon at 6 (used for both turrets) and
	/// barricades 7 to 9. In the shop code, upgrades 0, 1 and 2 are damage, clip and precision, 3
	/// projectiles, 4 radius, 5 rate of fire and 6 range.
	/// </summary>
	public Texture2D[] weapons;
	public Texture2D[] upgrades;
	/// <summary>
	/// Holds the click of the item currently being drawn so the purchase can be decided after the
	/// ownership and price checks. It is reset before every item so a click on one item never buys
	/// another.
	/// </summary>
	private bool shopButton;
	
	/// <summary>
	/// Fetched in Start. It supplies the pointer position and the M key, and receives the mute
	/// icon's rectangle on every GUI call.
	/// </summary>
	private VW_InputFacade _input;
	#endregion MenuGUI
	
	#region WaveGUI
	/// <summary>
	/// Set by other code and shown in the banner as "Wave N".
	/// </summary>
	public static int waveNumber;
	/// <summary>
	/// One-shot trigger. OnGUI clears it on the next call and restarts the banner at font size 1,
	/// even if a previous banner is still playing.
	/// </summary>
	public static bool initWave;
	/// <summary>
	/// The banner has three phases: growing while waveExpanding is true, holding while
	/// waveExpandedLeft is above zero, then shrinking until waveShowing is cleared.
	/// </summary>
	private bool waveShowing;
	private bool waveExpanding = true;
	/// <summary>
	/// Hold length in seconds. waveExpandedLeft is reloaded from it on each trigger, so its own
	/// initial value is never used for timing.
	/// </summary>
	private float waveExpandedWait = 2.0f;
	private float waveExpandedLeft = 1.0f;
	/// <summary>
	/// Growth stops once the size exceeds this, so the banner peaks at 81 before the hold starts.
	/// </summary>
	private int waveMaxFontSize = 80;
	private int waveCurrFontSize;
	#endregion WaveGUI
	
	#region GameOverGUI
	/// <summary>
	/// One-shot trigger like initWave. Consuming it also sets playGameOver, which this class never
	/// clears.
	/// </summary>
	public static bool initGameOver;
	public static bool playGameOver;
	private bool gameOverShowing;
	private bool gameOverExpanding;
	/// <summary>
	/// Seconds the game-over text stays at full size, one second longer than the wave banner.
	/// </summary>
	private float gameOverExpandedWait = 3.0f;
	private float gameOverExpandedLeft;
	private int gameOverMaxFontSize = 80;
	private int gameOverCurrFontSize;
	#endregion GameOverGUI

	#region TitleGUI
	/// <summary>
	/// Credits text drawn in the resting about panel, inside a 208x272 label whose newlines lay out
	/// the blocks.
	/// </summary>
	private string aboutString = "Game by Example Studio\n\nhttp://studio.example\n\n\nProgramming:\n\nAlex Doe\n\n\n3D Art and Design:\n\nSam Doe\n\nJo Doe\n";
	#endregion TitleGUI
	#endregion

	/// <summary>
	/// Caches the input facade and screen geometry before the first OnGUI call.
	/// </summary>
	void Start ()
	{
		_input = VW_InputFacade.GetInstance();
		// Places the narrow panel's left edge exactly on the right screen edge for the opening
		// slide-in. With a 1024 px wide screen the offset is 512 + 144 = 656, and the box X is 512
		// - 144 + 656 = 1024.
		menuOffSetX = Screen.width / 2 - boxX;
		screenHeight = Screen.height;
		centerX = Screen.width / 2;
		centerY = Screen.height / 2;
		shopPage = 0;
	}
	
	/// <summary>
	/// Runs once per frame. It reads the pause keys through Input and the mute key through the
	/// facade, and changes only the shared state that OnGUI draws from.
	/// </summary>
	void Update ()
	{
		// Escape and P do the same thing. The action depends on paused, menuState and inGame;
		// slide-in and slide-out states match no branch, so a press during an animation is
		// dropped.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.P))
		{
			// From play, pausing frees the cursor and starts the main menu slide-in. The offset is
			// not reset here; it still holds the value the last slide-out left, the right-edge
			// start position.
			if (!paused)
			{
				paused = true;
				Screen.lockCursor = false;
				menuState = 0;
				nextState = 1;
				// Broadcasts through the notification centre so other components can react to the
				// menu opening.
				VW_NotificationCenter.DefaultCenter().PostNotification(this, "on_menu_show");
			}
			else if (menuState == 1 && inGame)
			{
				// in a game the key resumes play, as CONTINUE does
				menuState = 2;
				// nextState -1 makes the slide-out end in no menu. Paused, the cursor lock and the
				// hide notification take effect at once, while the panel is still leaving.
				nextState = -1;
				paused = false;
				Screen.lockCursor = true;
				VW_NotificationCenter.DefaultCenter().PostNotification(this, "on_menu_hide");
			}
			else if (menuState == 1)
			{
				// Reached on the resting main menu when no game is running, so the key quits from
				// the title screen. Application.Quit does nothing inside the editor.
				Application.Quit();
			}
			else if (menuState == 4)
			{
				// In a resting submenu the key acts like that panel's BACK button: it starts the
				// slide-out with nextState 0, which brings the main menu back in.
				menuState = 5;
				nextState = 0;
			}
			else if (menuState == 7)
			{
				// Leaving the shop this way keeps shopPage, so the shop reopens on the same page.
				menuState = 8;
				nextState = 0;
			}
			else if (menuState == 10)
			{
				menuState = 11;
				nextState = 0;
			}
			else if (menuState == 13)
			{
				menuState = 14;
				nextState = 0;
			}
		}
		
		// M toggles mute. The current listener volume is saved before zeroing, so unmuting
		// restores any level set by the options slider. For example, at 0.6 muting stores 0.6 and
		// sets 0, and unmuting sets 0.6 again.
		if (_input.GetKeyDownM())
		{
			if (soundOn)
			{
				soundOn = false;
				volume = AudioListener.volume;
				AudioListener.volume = 0;
			}
			else
			{
				soundOn = true;
				AudioListener.volume = volume;
			}
		}
	}
	
	/// <summary>
	/// Unity calls OnGUI for every GUI event (layout, repaint, input), often several times per
	/// frame, so every counter stepped here, such as font sizes and menuOffSetX, advances per call
	/// rather than per frame. The order sets the stacking: mute icon, wave banner, game-over
	/// banner, then the menu on top.
	/// </summary>
	void OnGUI ()
	{
		// Read fresh on each call so the Y flip in the hover tests follows the current window
		// height.
		screenHeight = Screen.height;
		mouseX = _input.GetMousePosition().x;
		mouseY = _input.GetMousePosition().y;
		GUI.skin = guiSkin;
		
		// A 32x32 icon placed 50 px from the right and bottom edges. It moves with the window
		// because it is rebuilt every call.
		Rect muteRect = new Rect(Screen.width - 50, Screen.height - 50, 32 , 32);
		
		// Handed to the facade on every call so it always holds the icon's current rectangle.
		_input.MuteButtonRect = muteRect;
		
		if(soundOn)
		{
			GUI.DrawTexture(muteRect, sound);
		}
		else
		{
			GUI.DrawTexture(muteRect, noSound);
		}
		
		#region OnGuiWaveCall
		// Consumes the trigger and resets all three phases. Starting at size 1 makes the text grow
		// from nearly nothing.
		if (initWave)
		{
			initWave = false;
			waveShowing = true;
			waveExpanding = true;
			waveExpandedLeft = waveExpandedWait;
			waveCurrFontSize = 1;
		}
		if (waveShowing)
		{
			// styles[5] is shared with the game-over banner, so each banner assigns its own size
			// right before drawing, and both can play in the same call without taking the other's
			// size.
			styles[5].fontSize = waveCurrFontSize; 
			if (waveExpanding)
			{
				// A 400x200 label centred on the screen; the style decides how the text sits
				// within it.
				GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 100, 400, 200), "Wave " + waveNumber, styles[5]);
				// Grows by one per OnGUI call, so reaching 81 from 1 takes 80 calls.
				waveCurrFontSize++;
				if (waveCurrFontSize > waveMaxFontSize)
				{
					// From the next call the hold branch runs, drawing at the peak size.
					waveExpanding = false;
				}
			}
			else if (waveExpandedLeft > 0)
			{
				GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 100, 400, 200), "Wave " + waveNumber, styles[5]);
				// The hold is counted in seconds using deltaTime, unlike the per-call growth and
				// shrinking.
				waveExpandedLeft -= Time.deltaTime;
			}
			else
			{
				GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 100, 400, 200), "Wave " + waveNumber, styles[5]);
				// Shrinks by one per call. The label is drawn before the decrement, so the
				// smallest size drawn is 1, and the banner ends when the size reaches 0.
				waveCurrFontSize--;
				if (waveCurrFontSize < 1)
				{
					waveShowing = false;
				}
			}
		}
		#endregion OnGuiWaveCall
		
		#region OnGuiGameOverCall
		// Same one-shot pattern as the wave trigger. It also raises playGameOver for other code to
		// read.
		if (initGameOver)
		{
			initGameOver = false;
			gameOverShowing = true;
			gameOverExpanding = true;
			gameOverExpandedLeft = gameOverExpandedWait;
			gameOverCurrFontSize = 1;
			playGameOver = true;
		}
		if (gameOverShowing)
		{
			// Uses the same shared style as the wave banner, so its size is set here before
			// drawing.
			styles[5].fontSize = gameOverCurrFontSize;
			if (gameOverExpanding)
			{
				GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 100, 400, 200), "Game Over", styles[5]);
				gameOverCurrFontSize++;
				if (gameOverCurrFontSize > gameOverMaxFontSize)
				{
					// Past the peak of 81 the three-second hold begins.
					gameOverExpanding = false;
				}
			}
			else if (gameOverExpandedLeft > 0)
			{
				GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 100, 400, 200), "Game Over", styles[5]);
				// Counts down gameOverExpandedWait seconds at full size.
				gameOverExpandedLeft -= Time.deltaTime;
			}
			else
			{
				GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 100, 400, 200), "Game Over", styles[5]);
				// Shrinks one size per call, like the wave banner.
				gameOverCurrFontSize--;
				if (gameOverCurrFontSize < 1)
				{
					// When the text has shrunk away, the game returns to the title state. The main
					// menu starts sliding in, play is paused, inGame is cleared so the first
					// button reads START, the cursor is freed, and the menu-show notification is
					// posted.
					gameOverShowing = false;
					menuState = 0;
					nextState = 1;
					paused = true;
					inGame = false;
					Screen.lockCursor = false;
					VW_NotificationCenter.DefaultCenter().PostNotification(this, "on_menu_show");
				}
			}
		}
		#endregion OnGuiGameOverCall
		
		#region OnGuiMenu
		//Main Menu
		if (menuState == 0)
		{
			// Slide-in step shared by every entry state: the offset falls by the integer part of
			// deltaTime plus menuSpeed on each call.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			// Buttons drawn while a panel slides have their return values ignored, so clicks
			// during the animation do nothing.
			GUI.Box (new Rect (Screen.width/2+boxX+menuOffSetX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			if(inGame)
			{
				GUI.Button (new Rect (Screen.width/2+button1X+menuOffSetX, Screen.height/2+button1Y, 256, 64), "CONTINUE");
			}
			else
			{
				GUI.Button (new Rect (Screen.width/2+button1X+menuOffSetX, Screen.height/2+button1Y, 256, 64), "START");
			}
			GUI.Button (new Rect (Screen.width/2+button2X+menuOffSetX, Screen.height/2+button2Y, 256, 64), "ACHIEVEMENTS");
			GUI.Button (new Rect (Screen.width/2+button3X+menuOffSetX, Screen.height/2+button3Y, 256, 64), "UPGRADES");
			GUI.Button (new Rect (Screen.width/2+button4X+menuOffSetX, Screen.height/2+button4Y, 256, 64), "OPTIONS");
			GUI.Button (new Rect (Screen.width/2+button5X+menuOffSetX, Screen.height/2+button5Y, 256, 64), "ABOUT");
			// On a 1024 px screen the offset goes from 656 to -8 after 83 calls of 8. The panel is
			// drawn once at -8 before the resting state snaps it to 0.
			if (menuOffSetX < 0)
			{
				menuState = 1;
			}
		}
		//Showing Main Menu
		else if (menuState == 1)
		{
			// Snapping to zero makes the resting layout exact no matter how far the last step
			// overshot.
			menuOffSetX = 0;
			GUI.Box (new Rect (Screen.width/2+boxX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			if(inGame)
			{
				// CONTINUE and START run the same code. Setting inGame again is what makes the
				// label read CONTINUE the next time the menu opens.
				if (GUI.Button (new Rect (Screen.width/2+button1X, Screen.height/2+button1Y, 256, 64), "CONTINUE"))
				{
					// State 2 slides the main menu out; nextState -1 leaves the screen free of
					// menus once it has gone.
					menuState = 2;
					nextState = -1;
					inGame = true;
					paused = false;
					Screen.lockCursor = true;
					VW_NotificationCenter.DefaultCenter().PostNotification(this, "on_menu_hide");
				}
			}
			else
			{
				if (GUI.Button (new Rect (Screen.width/2+button1X, Screen.height/2+button1Y, 256, 64), "START"))
				{
					menuState = 2;
					nextState = -1;
					// From here on the pause key resumes play instead of quitting, and the first
					// button reads CONTINUE.
					inGame = true;
					paused = false;
					Screen.lockCursor = true;
					VW_NotificationCenter.DefaultCenter().PostNotification(this, "on_menu_hide");
				}
			}
			// Each submenu button slides the main menu out first; nextState then picks that
			// submenu's slide-in state: 3 achievements, 6 upgrades, 9 options, 12 about.
			if (GUI.Button (new Rect (Screen.width/2+button2X, Screen.height/2+button2Y, 256, 64), "ACHIEVEMENTS"))
			{
				menuState = 2;
				nextState = 3;
			}
			if (GUI.Button (new Rect (Screen.width/2+button3X, Screen.height/2+button3Y, 256, 64), "UPGRADES"))
			{
				menuState = 2;
				nextState = 6;
			}
			if (GUI.Button (new Rect (Screen.width/2+button4X, Screen.height/2+button4Y, 256, 64), "OPTIONS"))
			{
				menuState = 2;
				nextState = 9;
			}
			if (GUI.Button (new Rect (Screen.width/2+button5X, Screen.height/2+button5Y, 256, 64), "ABOUT"))
			{
				menuState = 2;
				nextState = 12;
			}
		}
		//In Transition
		else if (menuState == 2)
		{
			// The slide-out continues leftward from 0 at the same per-call step.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box (new Rect (Screen.width/2+boxX+menuOffSetX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			if(inGame)
			{
				GUI.Button (new Rect (Screen.width/2+button1X+menuOffSetX, Screen.height/2+button1Y, 256, 64), "CONTINUE");
			}
			else
			{
				GUI.Button (new Rect (Screen.width/2+button1X+menuOffSetX, Screen.height/2+button1Y, 256, 64), "START");
			}
			GUI.Button (new Rect (Screen.width/2+button2X+menuOffSetX, Screen.height/2+button2Y, 256, 64), "ACHIEVEMENTS");
			GUI.Button (new Rect (Screen.width/2+button3X+menuOffSetX, Screen.height/2+button3Y, 256, 64), "UPGRADES");
			GUI.Button (new Rect (Screen.width/2+button4X+menuOffSetX, Screen.height/2+button4Y, 256, 64), "OPTIONS");
			GUI.Button (new Rect (Screen.width/2+button5X+menuOffSetX, Screen.height/2+button5Y, 256, 64), "ABOUT");
			// Holds once the narrow panel's left edge is more than 474 px past the left screen
			// edge, that is when the offset is below -W/2 - 330. On a 1024 px screen that is below
			// -842, reached from 0 after 106 calls, at -848.
			if ((Screen.width/2+boxX+menuOffSetX+474) < 0)
			{
				// Takes the queued state and puts the offset back to W/2 + 144, the start position
				// from Start, so the next panel enters from the right edge.
				menuState = nextState;
				// For the wide 496 px panels this start puts the left edge at W - 104, so they
				// begin 104 px inside the right edge.
				menuOffSetX = Screen.width-(Screen.width/2+boxX);
			}
		}
		//in Achivements Menu
		else if (menuState == 3)
		{
			// Achievements slide-in. It reuses the shared offset left by the main menu's
			// slide-out.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box (new Rect (Screen.width/2+box2X+menuOffSetX, Screen.height/2+box2Y, 496, 416), "", styles[1]);
			
			// Every cell shows the locked icon logros[24] during the slide; earned status is
			// checked only in the resting state.
			GUI.DrawTexture (new Rect (Screen.width/2+logro1X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro2X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro3X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro4X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro5X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro6X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro1X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro2X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro3X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro4X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro5X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro6X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro1X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro2X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro3X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro4X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro5X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro6X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro1X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro2X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro3X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro4X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro5X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro6X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			
			GUI.Box 	(new Rect (Screen.width/2+subBoxX+menuOffSetX, Screen.height/2+logro5Y, 224, 64), "", styles[2]);
			GUI.Button (new Rect (Screen.width/2+backX+menuOffSetX, Screen.height/2+logro5Y, 224, 64), "BACK");
			// Once the offset drops below zero the resting achievements state takes over on the
			// next call.
			if (menuOffSetX < 0)
			{
				menuState = 4;
			}
		}
		//showing Achivements Menu
		else if (menuState == 4)
		{
			// Snap to the resting position so the hover tests, which ignore the offset, line up
			// with the drawn cells.
			menuOffSetX = 0;
			GUI.Box (new Rect (Screen.width/2+box2X, Screen.height/2+box2Y, 496, 416), "", styles[1]);
			
			// Each cell shows icon i if achievement i is earned, otherwise the locked icon. The
			// index is row * 6 + column, starting from the top-left cell.
			if(Achivements.isAchivementEarnt(0))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro1X, Screen.height/2+logro1Y, 64, 64), logros[0]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro1X, Screen.height/2+logro1Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(1))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro2X, Screen.height/2+logro1Y, 64, 64), logros[1]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro2X, Screen.height/2+logro1Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(2))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro3X, Screen.height/2+logro1Y, 64, 64), logros[2]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro3X, Screen.height/2+logro1Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(3))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro4X, Screen.height/2+logro1Y, 64, 64), logros[3]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro4X, Screen.height/2+logro1Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(4))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro5X, Screen.height/2+logro1Y, 64, 64), logros[4]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro5X, Screen.height/2+logro1Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(5))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro6X, Screen.height/2+logro1Y, 64, 64), logros[5]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro6X, Screen.height/2+logro1Y, 64, 64), logros[24]);
			}
			// The second row begins at index 6 in column 1.
			if(Achivements.isAchivementEarnt(6))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro1X, Screen.height/2+logro2Y, 64, 64), logros[6]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro1X, Screen.height/2+logro2Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(7))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro2X, Screen.height/2+logro2Y, 64, 64), logros[7]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro2X, Screen.height/2+logro2Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(8))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro3X, Screen.height/2+logro2Y, 64, 64), logros[8]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro3X, Screen.height/2+logro2Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(9))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro4X, Screen.height/2+logro2Y, 64, 64), logros[9]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro4X, Screen.height/2+logro2Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(10))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro5X, Screen.height/2+logro2Y, 64, 64), logros[10]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro5X, Screen.height/2+logro2Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(11))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro6X, Screen.height/2+logro2Y, 64, 64), logros[11]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro6X, Screen.height/2+logro2Y, 64, 64), logros[24]);
			}
			// The third row covers indices 12 to 17.
			if(Achivements.isAchivementEarnt(12))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro1X, Screen.height/2+logro3Y, 64, 64), logros[12]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro1X, Screen.height/2+logro3Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(13))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro2X, Screen.height/2+logro3Y, 64, 64), logros[13]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro2X, Screen.height/2+logro3Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(14))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro3X, Screen.height/2+logro3Y, 64, 64), logros[14]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro3X, Screen.height/2+logro3Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(15))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro4X, Screen.height/2+logro3Y, 64, 64), logros[15]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro4X, Screen.height/2+logro3Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(16))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro5X, Screen.height/2+logro3Y, 64, 64), logros[16]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro5X, Screen.height/2+logro3Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(17))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro6X, Screen.height/2+logro3Y, 64, 64), logros[17]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro6X, Screen.height/2+logro3Y, 64, 64), logros[24]);
			}
			// The fourth row covers indices 18 to 23.
			if(Achivements.isAchivementEarnt(18))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro1X, Screen.height/2+logro4Y, 64, 64), logros[18]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro1X, Screen.height/2+logro4Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(19))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro2X, Screen.height/2+logro4Y, 64, 64), logros[19]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro2X, Screen.height/2+logro4Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(20))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro3X, Screen.height/2+logro4Y, 64, 64), logros[20]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro3X, Screen.height/2+logro4Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(21))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro4X, Screen.height/2+logro4Y, 64, 64), logros[21]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro4X, Screen.height/2+logro4Y, 64, 64), logros[24]);
			}
			if(Achivements.isAchivementEarnt(22))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro5X, Screen.height/2+logro4Y, 64, 64), logros[22]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro5X, Screen.height/2+logro4Y, 64, 64), logros[24]);
			}
			// Index 23 is the last cell, at column 6 of row 4.
			if(Achivements.isAchivementEarnt(23))
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro6X, Screen.height/2+logro4Y, 64, 64), logros[23]);
			}
			else
			{
				GUI.DrawTexture (new Rect (Screen.width/2+logro6X, Screen.height/2+logro4Y, 64, 64), logros[24]);
			}
			
			// Cleared first so the description box stays empty when the pointer is in a gap or
			// outside the grid; the bounds are strict, so the cell edges themselves do not count.
			descripcion = "";
			// Rows are found by flipping the pointer Y. With a 768 px high screen, row 1 spans 192
			// to 256 in GUI coordinates, and a mouseY of 550 becomes 768 - 550 = 218, inside row
			// 1.
			if ((screenHeight-mouseY) > (centerY + logro1Y) && (screenHeight-mouseY) < (centerY + logro1Y + 64))
			{
				// Columns use the centre cached in Start. With a 1024 px wide screen column 1
				// spans 280 to 344, so a mouseX of 300 picks description 0.
				if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 64))
				{
					
					descripcion = logrosDescripcion[0];
					
				}
				else if (mouseX > (centerX + logro2X) && mouseX < (centerX + logro2X + 64))
				{
					
					descripcion = logrosDescripcion[1];
					
				}
				else if (mouseX > (centerX + logro3X) && mouseX < (centerX + logro3X + 64))
				{
					
					descripcion = logrosDescripcion[2];
					
				}
				else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
				{
					
					descripcion = logrosDescripcion[3];
					
				}
				else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
				{
					
					descripcion = logrosDescripcion[4];
					
				}
				else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
				{
					
					descripcion = logrosDescripcion[5];
					
				}
			}
			else if ((screenHeight-mouseY) > (centerY + logro2Y) && (screenHeight-mouseY) < (centerY + logro2Y + 64))
			{
				if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 64))
				{
					
					// Row 2 maps to descriptions 6 to 11, following the same row * 6 + column
					// order as the icons.
					descripcion = logrosDescripcion[6];
					
				}
				else if (mouseX > (centerX + logro2X) && mouseX < (centerX + logro2X + 64))
				{
					
					descripcion = logrosDescripcion[7];
					
				}
				else if (mouseX > (centerX + logro3X) && mouseX < (centerX + logro3X + 64))
				{
					
					descripcion = logrosDescripcion[8];
					
				}
				else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
				{
					
					descripcion = logrosDescripcion[9];
					
				}
				else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
				{
					
					descripcion = logrosDescripcion[10];
					
				}
				else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
				{
					
					descripcion = logrosDescripcion[11];
					
				}
			}
			else if ((screenHeight-mouseY) > (centerY + logro3Y) && (screenHeight-mouseY) < (centerY + logro3Y + 64))
			{
				if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 64))
				{
					
					// Row 3 maps to descriptions 12 to 17.
					descripcion = logrosDescripcion[12];
					
				}
				else if (mouseX > (centerX + logro2X) && mouseX < (centerX + logro2X + 64))
				{
					
					descripcion = logrosDescripcion[13];
					
				}
				else if (mouseX > (centerX + logro3X) && mouseX < (centerX + logro3X + 64))
				{
					
					descripcion = logrosDescripcion[14];
					
				}
				else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
				{
					
					descripcion = logrosDescripcion[15];
					
				}
				else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
				{
					
					descripcion = logrosDescripcion[16];
					
				}
				else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
				{
					
					descripcion = logrosDescripcion[17];
					
				}
			}
			else if ((screenHeight-mouseY) > (centerY + logro4Y) && (screenHeight-mouseY) < (centerY + logro4Y + 64))
			{
				if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 64))
				{
					
					// Row 4 maps to descriptions 18 to 23.
					descripcion = logrosDescripcion[18];
					
				}
				else if (mouseX > (centerX + logro2X) && mouseX < (centerX + logro2X + 64))
				{
					
					descripcion = logrosDescripcion[19];
					
				}
				else if (mouseX > (centerX + logro3X) && mouseX < (centerX + logro3X + 64))
				{
					
					descripcion = logrosDescripcion[20];
					
				}
				else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
				{
					// Achievements 21 and 22 show "Secret" until earned. Every other cell shows
					// its text even while locked.
					if(Achivements.isAchivementEarnt(21))
					{
						descripcion = logrosDescripcion[21];
					}
					else
					{
						descripcion = "Secret";
					}
				}
				else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
				{
					if(Achivements.isAchivementEarnt(22))
					{
						descripcion = logrosDescripcion[22];
					}
					else
					{
						descripcion = "Secret";
					}
				}
				else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
				{
					
					descripcion = logrosDescripcion[23];
					
				}
			}
			
			// The description box fills the left half of the bottom strip; the label inside is
			// inset 16 px and 4 px and is 192x56.
			GUI.Box 	(new Rect (Screen.width/2+subBoxX, Screen.height/2+logro5Y, 224, 64), "", styles[2]);
			GUI.Label (new Rect (Screen.width/2+subBoxX+16, Screen.height/2+logro5Y+4, 192, 56), descripcion);
			// BACK slides the grid out and queues state 0, so the main menu slides back in
			// afterwards.
			if (GUI.Button (new Rect (Screen.width/2+backX, Screen.height/2+logro5Y, 224, 64), "BACK"))
			{
				menuState = 5;
				nextState = 0;
			}
		}
		//In Transition
		else if (menuState == 5)
		{
			// Achievements slide-out. The exit test uses the narrow panel's boxX, but when it
			// holds the wide panel's right edge, W/2 + 248 + offset, is already below -82, so it
			// is off screen too.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box (new Rect (Screen.width/2+box2X+menuOffSetX, Screen.height/2+box2Y, 496, 416), "", styles[1]);
			
			GUI.DrawTexture (new Rect (Screen.width/2+logro1X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro2X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro3X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro4X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro5X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro6X+menuOffSetX, Screen.height/2+logro1Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro1X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro2X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro3X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro4X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro5X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro6X+menuOffSetX, Screen.height/2+logro2Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro1X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro2X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro3X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro4X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro5X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro6X+menuOffSetX, Screen.height/2+logro3Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro1X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro2X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro3X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro4X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro5X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			GUI.DrawTexture (new Rect (Screen.width/2+logro6X+menuOffSetX, Screen.height/2+logro4Y, 64, 64), logros[24]);
			
			GUI.Box 	(new Rect (Screen.width/2+subBoxX+menuOffSetX, Screen.height/2+logro5Y, 224, 64), "", styles[2]);
			GUI.Button (new Rect (Screen.width/2+backX+menuOffSetX, Screen.height/2+logro5Y, 224, 64), "BACK");
			if ((Screen.width/2+boxX+menuOffSetX+474) < 0)
			{
				menuState = nextState;
				menuOffSetX = Screen.width-(Screen.width/2+boxX);
			}
		}
		//in Upgrades Menu
		else if (menuState == 6)
		{
			// Upgrades slide-in draws only the frame, the description box and BACK; items appear
			// only in the resting state.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box 	(new Rect (Screen.width/2+box2X+menuOffSetX, Screen.height/2+box2Y, 496, 416), "", styles[1]);
			
			GUI.Box 	(new Rect (Screen.width/2+subBoxX+menuOffSetX, Screen.height/2+logro5Y, 224, 64), "", styles[2]);
			GUI.Button (new Rect (Screen.width/2+backX+menuOffSetX, Screen.height/2+logro5Y, 224, 64), "BACK");
			if (menuOffSetX < 0)
			{
				menuState = 7;
			}
		}
		//showing Upgrades Menu
		else if (menuState == 7)
		{
			// The resting shop draws at fixed positions and does not reset menuOffSetX. That
			// state's slide-out starts from whatever value the slide-in left.
			GUI.Box (new Rect (Screen.width/2+box2X, Screen.height/2+box2Y, 496, 416), "", styles[1]);
			//PAGE 1
			if (shopPage == 0)
			{
				//Pistol
				shopButton = false;
				// A 144-wide weapon button from column 1 to -88. Its click only marks shopButton,
				// and the label logic below decides whether a purchase happens.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro1Y, 144, 64), weapons[0]))
				{
					shopButton = true;
				}
				// One of three labels, at 80 px right and 42 px down inside the button: "Owned" in
				// style 3, the price in style 4 when unaffordable, or the price in style 3 when
				// affordable.
				if (Inventory.hasPistol)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "Owned", styles[3]);
				}
				else
				{
					// A purchase needs money of at least the price, so this path never pushes
					// money below zero. For example, 500 against a price of 300 leaves 200.
					if (Inventory.money < Shop.weaponPrices[0])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "$"+Shop.weaponPrices[0], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "$"+Shop.weaponPrices[0], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.weaponPrices[0];
							Inventory.hasPistol = true;
							// The weaponsOwned record is only ever raised, never lowered, by the
							// shop.
							int weaponsOwned = Inventory.weaponsOwned();
							if(weaponsOwned > Achivements.weaponsOwned)
							{
								Achivements.weaponsOwned = weaponsOwned;
							}
						}
					}
				}
				
				// Upgrade buttons appear only after the weapon is owned. Each stat repeats the
				// same Max, price and purchase pattern.
				if (Inventory.hasPistol)
				{
					//Pistol Damage
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro1Y, 64, 64), upgrades[0]))
					{
						shopButton = true;
					}
					// Stat levels run from 0 to 5. At 5 the label reads "Max" and the price row is
					// not read, so each price row needs entries for levels 0 to 4.
					if (Inventory.PistolUpgrades[0] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						// The price is looked up by stat and current level. At damage level 2 it
						// is pistolUpgradesPrices[0][2].
						if (Inventory.money < Shop.pistolUpgradesPrices[0][Inventory.PistolUpgrades[0]])
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.pistolUpgradesPrices[0][Inventory.PistolUpgrades[0]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.pistolUpgradesPrices[0][Inventory.PistolUpgrades[0]], styles[3]);
							if (shopButton)
							{
								// Money is deducted before the level rises because the price index
								// is the level at the time of purchase; swapping the lines would
								// charge the next level's price.
								Inventory.money -= Shop.pistolUpgradesPrices[0][Inventory.PistolUpgrades[0]];
								Inventory.PistolUpgrades[0]++;
								// The three pistol levels are summed and kept as a high-water
								// mark. Levels 3, 1 and 0 give 4, which replaces a stored 3 but
								// not a stored 5.
								int pistolUpgradesCount = Inventory.PistolUpgrades[0] + 
															Inventory.PistolUpgrades[1] + 
															Inventory.PistolUpgrades[2];
								if(pistolUpgradesCount > Achivements.pistolUpgrades)
								{
									Achivements.pistolUpgrades = pistolUpgradesCount;
								}
							}
						}
					}
					//Pistol Clip Size
					shopButton = false;
					// Clip size is the second stat, drawn in column 5 with icon upgrades[1].
					if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro1Y, 64, 64), upgrades[1]))
					{
						shopButton = true;
					}
					if (Inventory.PistolUpgrades[1] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.pistolUpgradesPrices[1][Inventory.PistolUpgrades[1]])
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.pistolUpgradesPrices[1][Inventory.PistolUpgrades[1]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.pistolUpgradesPrices[1][Inventory.PistolUpgrades[1]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.pistolUpgradesPrices[1][Inventory.PistolUpgrades[1]];
								Inventory.PistolUpgrades[1]++;
								int pistolUpgradesCount = Inventory.PistolUpgrades[0] + 
															Inventory.PistolUpgrades[1] + 
															Inventory.PistolUpgrades[2];
								if(pistolUpgradesCount > Achivements.pistolUpgrades)
								{
									Achivements.pistolUpgrades = pistolUpgradesCount;
								}
							}
						}
					}
					//Pistol Precision
					shopButton = false;
					// Precision is the third stat, in column 6 with icon upgrades[2].
					if (GUI.Button (new Rect (Screen.width/2+logro6X, Screen.height/2+logro1Y, 64, 64), upgrades[2]))
					{
						shopButton = true;
					}
					if (Inventory.PistolUpgrades[2] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro1Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.pistolUpgradesPrices[2][Inventory.PistolUpgrades[2]])
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.pistolUpgradesPrices[2][Inventory.PistolUpgrades[2]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.pistolUpgradesPrices[2][Inventory.PistolUpgrades[2]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.pistolUpgradesPrices[2][Inventory.PistolUpgrades[2]];
								Inventory.PistolUpgrades[2]++;
								int pistolUpgradesCount = Inventory.PistolUpgrades[0] + 
															Inventory.PistolUpgrades[1] + 
															Inventory.PistolUpgrades[2];
								if(pistolUpgradesCount > Achivements.pistolUpgrades)
								{
									Achivements.pistolUpgrades = pistolUpgradesCount;
								}
							}
						}
					}
				}
				
				//MP5
				shopButton = false;
				// The MP5 occupies row 2 with the same pattern, using hasMP5, weaponPrices[1],
				// mp5UpgradesPrices and the Achivements.mp5Upgrades record.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro2Y, 144, 64), weapons[1]))
				{
					shopButton = true;
				}
				if (Inventory.hasMP5)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "Owned", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.weaponPrices[1])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "$"+Shop.weaponPrices[1], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "$"+Shop.weaponPrices[1], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.weaponPrices[1];
							Inventory.hasMP5 = true;
							int weaponsOwned = Inventory.weaponsOwned();
							if(weaponsOwned > Achivements.weaponsOwned)
							{
								Achivements.weaponsOwned = weaponsOwned;
							}
						}
					}
				}
				
				if (Inventory.hasMP5)
				{
					//MP5 Damage
					shopButton = false;
					// The MP5 upgrade buttons reuse the damage, clip and precision icons used for
					// the pistol.
					if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro2Y, 64, 64), upgrades[0]))
					{
						shopButton = true;
					}
					if (Inventory.MP5Upgrades[0] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.mp5UpgradesPrices[0][Inventory.MP5Upgrades[0]])
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.mp5UpgradesPrices[0][Inventory.MP5Upgrades[0]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.mp5UpgradesPrices[0][Inventory.MP5Upgrades[0]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.mp5UpgradesPrices[0][Inventory.MP5Upgrades[0]];
								Inventory.MP5Upgrades[0]++;
								int mp5UpgradesCount = Inventory.MP5Upgrades[0] + 
															Inventory.MP5Upgrades[1] + 
															Inventory.MP5Upgrades[2];
								if(mp5UpgradesCount > Achivements.mp5Upgrades)
								{
									Achivements.mp5Upgrades = mp5UpgradesCount;
								}
							}
						}
					}
					//MP5 Clip Size
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro2Y, 64, 64), upgrades[1]))
					{
						shopButton = true;
					}
					if (Inventory.MP5Upgrades[1] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.mp5UpgradesPrices[1][Inventory.MP5Upgrades[1]])
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.mp5UpgradesPrices[1][Inventory.MP5Upgrades[1]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.mp5UpgradesPrices[1][Inventory.MP5Upgrades[1]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.mp5UpgradesPrices[1][Inventory.MP5Upgrades[1]];
								Inventory.MP5Upgrades[1]++;
								int mp5UpgradesCount = Inventory.MP5Upgrades[0] + 
															Inventory.MP5Upgrades[1] + 
															Inventory.MP5Upgrades[2];
								if(mp5UpgradesCount > Achivements.mp5Upgrades)
								{
									Achivements.mp5Upgrades = mp5UpgradesCount;
								}
							}
						}
					}
					//MP5 Precision
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro6X, Screen.height/2+logro2Y, 64, 64), upgrades[2]))
					{
						shopButton = true;
					}
					if (Inventory.MP5Upgrades[2] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.mp5UpgradesPrices[2][Inventory.MP5Upgrades[2]])
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.mp5UpgradesPrices[2][Inventory.MP5Upgrades[2]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.mp5UpgradesPrices[2][Inventory.MP5Upgrades[2]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.mp5UpgradesPrices[2][Inventory.MP5Upgrades[2]];
								Inventory.MP5Upgrades[2]++;
								int mp5UpgradesCount = Inventory.MP5Upgrades[0] + 
															Inventory.MP5Upgrades[1] + 
															Inventory.MP5Upgrades[2];
								if(mp5UpgradesCount > Achivements.mp5Upgrades)
								{
									Achivements.mp5Upgrades = mp5UpgradesCount;
								}
							}
						}
					}
				}
				
				//Mossberg
				shopButton = false;
				// The Mossberg occupies row 3, with flag hasMosberg, weaponPrices[2] and price
				// table mosbergUpgradesPrices.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro3Y, 144, 64), weapons[2]))
				{
					shopButton = true;
				}
				if (Inventory.hasMosberg)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 64, 22), "Owned", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.weaponPrices[2])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 64, 22), "$"+Shop.weaponPrices[2], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 64, 22), "$"+Shop.weaponPrices[2], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.weaponPrices[2];
							Inventory.hasMosberg = true;
							int weaponsOwned = Inventory.weaponsOwned();
							if(weaponsOwned > Achivements.weaponsOwned)
							{
								Achivements.weaponsOwned = weaponsOwned;
							}
						}
					}
				}
				
				if (Inventory.hasMosberg)
				{
					//Mossberg Damage
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro3Y, 64, 64), upgrades[0]))
					{
						shopButton = true;
					}
					if (Inventory.MosbergUpgrades[0] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.mosbergUpgradesPrices[0][Inventory.MosbergUpgrades[0]])
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.mosbergUpgradesPrices[0][Inventory.MosbergUpgrades[0]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.mosbergUpgradesPrices[0][Inventory.MosbergUpgrades[0]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.mosbergUpgradesPrices[0][Inventory.MosbergUpgrades[0]];
								Inventory.MosbergUpgrades[0]++;
								int mosbergUpgradesCount = Inventory.MosbergUpgrades[0] + 
															Inventory.MosbergUpgrades[1] + 
															Inventory.MosbergUpgrades[2];
								if(mosbergUpgradesCount > Achivements.mosbergUpgrades)
								{
									Achivements.mosbergUpgrades = mosbergUpgradesCount;
								}
							}
						}
					}
					//Mossberg Clip Size
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro3Y, 64, 64), upgrades[1]))
					{
						shopButton = true;
					}
					if (Inventory.MosbergUpgrades[1] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.mosbergUpgradesPrices[1][Inventory.MosbergUpgrades[1]])
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.mosbergUpgradesPrices[1][Inventory.MosbergUpgrades[1]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.mosbergUpgradesPrices[1][Inventory.MosbergUpgrades[1]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.mosbergUpgradesPrices[1][Inventory.MosbergUpgrades[1]];
								Inventory.MosbergUpgrades[1]++;
								int mosbergUpgradesCount = Inventory.MosbergUpgrades[0] + 
															Inventory.MosbergUpgrades[1] + 
															Inventory.MosbergUpgrades[2];
								if(mosbergUpgradesCount > Achivements.mosbergUpgrades)
								{
									Achivements.mosbergUpgrades = mosbergUpgradesCount;
								}
							}
						}
					}
					//Mossberg Projectiles
					shopButton = false;
					// Its third stat uses the projectiles icon upgrades[3] instead of precision,
					// and is stored in MosbergUpgrades[2].
					if (GUI.Button (new Rect (Screen.width/2+logro6X, Screen.height/2+logro3Y, 64, 64), upgrades[3]))
					{
						shopButton = true;
					}
					if (Inventory.MosbergUpgrades[2] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.mosbergUpgradesPrices[2][Inventory.MosbergUpgrades[2]])
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.mosbergUpgradesPrices[2][Inventory.MosbergUpgrades[2]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.mosbergUpgradesPrices[2][Inventory.MosbergUpgrades[2]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.mosbergUpgradesPrices[2][Inventory.MosbergUpgrades[2]];
								Inventory.MosbergUpgrades[2]++;
								int mosbergUpgradesCount = Inventory.MosbergUpgrades[0] + 
															Inventory.MosbergUpgrades[1] + 
															Inventory.MosbergUpgrades[2];
								if(mosbergUpgradesCount > Achivements.mosbergUpgrades)
								{
									Achivements.mosbergUpgrades = mosbergUpgradesCount;
								}
							}
						}
					}
				}
				// Page 1 hover text. The weapon column's hit area is 144 wide to match its button,
				// and the upgrade entries show the current level out of 5.
				descripcion = "";
				
				if ((screenHeight-mouseY) > (centerY + logro1Y) && (screenHeight-mouseY) < (centerY + logro1Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "GSh-18 - 9mm semi-automatic pistol.\nSelect with '1'";
					}
					else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
					{
						// The level count is read when the text is built, so a purchase made in
						// this same call already shows the new value.
						descripcion = "Damage done by every shot\nUpgrades "+Inventory.PistolUpgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
					{
						descripcion = "Clip size of the weapon\nUpgrades "+Inventory.PistolUpgrades[1]+"/5";
					}
					else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
					{
						descripcion = "Precision of the weapon\nUpgrades "+Inventory.PistolUpgrades[2]+"/5";
					}
				}
				else if ((screenHeight-mouseY) > (centerY + logro2Y) && (screenHeight-mouseY) < (centerY + logro2Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "MP5 - 9mm submachine gun.\nSelect with '2'";
					}
					else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
					{
						descripcion = "Damage done by every shot\nUpgrades "+Inventory.MP5Upgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
					{
						descripcion = "Clip size of the weapon\nUpgrades "+Inventory.MP5Upgrades[1]+"/5";
					}
					else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
					{
						descripcion = "Precision of the weapon\nUpgrades "+Inventory.MP5Upgrades[2]+"/5";
					}
				}
				else if ((screenHeight-mouseY) > (centerY + logro3Y) && (screenHeight-mouseY) < (centerY + logro3Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "Mossberg 500 - 12 guage pump action shotgun.\nSelect with '3'";
					}
					else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
					{
						descripcion = "Damage done by every shot\nUpgrades "+Inventory.MosbergUpgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
					{
						descripcion = "Clip size of the weapon\nUpgrades "+Inventory.MosbergUpgrades[1]+"/5";
					}
					else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
					{
						descripcion = "Number of Projectiles in a shot\nUpgrades "+Inventory.MosbergUpgrades[2]+"/5";
					}
				}
			}
			//PAGE2
			else if (shopPage == 1)
			{
				//M40A5
				shopButton = false;
				// Page 2 begins with the M40A5 row, which has only damage and clip stats, so
				// column 6 stays empty.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro1Y, 144, 64), weapons[3]))
				{
					shopButton = true;
				}
				if (Inventory.hasSniper)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "Owned", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.weaponPrices[3])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "$"+Shop.weaponPrices[3], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "$"+Shop.weaponPrices[3], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.weaponPrices[3];
							Inventory.hasSniper = true;
							int weaponsOwned = Inventory.weaponsOwned();
							if(weaponsOwned > Achivements.weaponsOwned)
							{
								Achivements.weaponsOwned = weaponsOwned;
							}
						}
					}
				}
				
				if (Inventory.hasSniper)
				{
					//Sniper Damage
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro1Y, 64, 64), upgrades[0]))
					{
						shopButton = true;
					}
					if (Inventory.SniperUpgrades[0] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.sniperUpgradesPrices[0][Inventory.SniperUpgrades[0]])
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.sniperUpgradesPrices[0][Inventory.SniperUpgrades[0]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.sniperUpgradesPrices[0][Inventory.SniperUpgrades[0]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.sniperUpgradesPrices[0][Inventory.SniperUpgrades[0]];
								Inventory.SniperUpgrades[0]++;
								// The sniper record sums two levels, so its highest possible value
								// is 10 rather than 15.
								int sniperUpgradesCount = Inventory.SniperUpgrades[0] + 
															Inventory.SniperUpgrades[1];
								if(sniperUpgradesCount > Achivements.sniperUpgrades)
								{
									Achivements.sniperUpgrades = sniperUpgradesCount;
								}
							}
						}
					}
					//Sniper Clip Size
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro1Y, 64, 64), upgrades[1]))
					{
						shopButton = true;
					}
					if (Inventory.SniperUpgrades[1] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.sniperUpgradesPrices[1][Inventory.SniperUpgrades[1]])
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.sniperUpgradesPrices[1][Inventory.SniperUpgrades[1]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.sniperUpgradesPrices[1][Inventory.SniperUpgrades[1]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.sniperUpgradesPrices[1][Inventory.SniperUpgrades[1]];
								Inventory.SniperUpgrades[1]++;
								int sniperUpgradesCount = Inventory.SniperUpgrades[0] + 
															Inventory.SniperUpgrades[1];
								if(sniperUpgradesCount > Achivements.sniperUpgrades)
								{
									Achivements.sniperUpgrades = sniperUpgradesCount;
								}
							}
						}
					}
				}
				
				//FNSCAR
				shopButton = false;
				// The FN SCAR occupies row 2. Its upgrade totals go to Achivements.scarUpgrades.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro2Y, 144, 64), weapons[4]))
				{
					shopButton = true;
				}
				if (Inventory.hasFNSCAR)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "Owned", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.weaponPrices[4])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "$"+Shop.weaponPrices[4], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "$"+Shop.weaponPrices[4], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.weaponPrices[4];
							Inventory.hasFNSCAR = true;
							int weaponsOwned = Inventory.weaponsOwned();
							if(weaponsOwned > Achivements.weaponsOwned)
							{
								Achivements.weaponsOwned = weaponsOwned;
							}
						}
					}
				}
				
				if (Inventory.hasFNSCAR)
				{
					//FNSCAR Damage
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro2Y, 64, 64), upgrades[0]))
					{
						shopButton = true;
					}
					if (Inventory.FNSCARUpgrades[0] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.fnscarUpgradesPrices[0][Inventory.FNSCARUpgrades[0]])
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.fnscarUpgradesPrices[0][Inventory.FNSCARUpgrades[0]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.fnscarUpgradesPrices[0][Inventory.FNSCARUpgrades[0]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.fnscarUpgradesPrices[0][Inventory.FNSCARUpgrades[0]];
								Inventory.FNSCARUpgrades[0]++;
								int fnscarUpgradesCount = Inventory.FNSCARUpgrades[0] + 
															Inventory.FNSCARUpgrades[1] + 
															Inventory.FNSCARUpgrades[2];
								if(fnscarUpgradesCount > Achivements.scarUpgrades)
								{
									Achivements.scarUpgrades = fnscarUpgradesCount;
								}
							}
						}
					}
					//FNSCAR Clip Size
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro2Y, 64, 64), upgrades[1]))
					{
						shopButton = true;
					}
					if (Inventory.FNSCARUpgrades[1] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.fnscarUpgradesPrices[1][Inventory.FNSCARUpgrades[1]])
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.fnscarUpgradesPrices[1][Inventory.FNSCARUpgrades[1]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.fnscarUpgradesPrices[1][Inventory.FNSCARUpgrades[1]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.fnscarUpgradesPrices[1][Inventory.FNSCARUpgrades[1]];
								Inventory.FNSCARUpgrades[1]++;
								int fnscarUpgradesCount = Inventory.FNSCARUpgrades[0] + 
															Inventory.FNSCARUpgrades[1] + 
															Inventory.FNSCARUpgrades[2];
								if(fnscarUpgradesCount > Achivements.scarUpgrades)
								{
									Achivements.scarUpgrades = fnscarUpgradesCount;
								}
							}
						}
					}
					//FNSCAR Precision
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro6X, Screen.height/2+logro2Y, 64, 64), upgrades[2]))
					{
						shopButton = true;
					}
					if (Inventory.FNSCARUpgrades[2] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.fnscarUpgradesPrices[2][Inventory.FNSCARUpgrades[2]])
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.fnscarUpgradesPrices[2][Inventory.FNSCARUpgrades[2]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.fnscarUpgradesPrices[2][Inventory.FNSCARUpgrades[2]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.fnscarUpgradesPrices[2][Inventory.FNSCARUpgrades[2]];
								Inventory.FNSCARUpgrades[2]++;
								int fnscarUpgradesCount = Inventory.FNSCARUpgrades[0] + 
															Inventory.FNSCARUpgrades[1] + 
															Inventory.FNSCARUpgrades[2];
								if(fnscarUpgradesCount > Achivements.scarUpgrades)
								{
									Achivements.scarUpgrades = fnscarUpgradesCount;
								}
							}
						}
					}
				}
				
				//RG6
				shopButton = false;
				// The RG6 occupies row 3, with flag hasRG6 and price table rg6UpgradesPrices.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro3Y, 144, 64), weapons[5]))
				{
					shopButton = true;
				}
				if (Inventory.hasRG6)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 64, 22), "Owned", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.weaponPrices[5])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 64, 22), "$"+Shop.weaponPrices[5], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 64, 22), "$"+Shop.weaponPrices[5], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.weaponPrices[5];
							Inventory.hasRG6 = true;
							int weaponsOwned = Inventory.weaponsOwned();
							if(weaponsOwned > Achivements.weaponsOwned)
							{
								Achivements.weaponsOwned = weaponsOwned;
							}
						}
					}
				}
				
				if (Inventory.hasRG6)
				{
					//RG6 Damage
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro3Y, 64, 64), upgrades[0]))
					{
						shopButton = true;
					}
					if (Inventory.RG6Upgrades[0] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.rg6UpgradesPrices[0][Inventory.RG6Upgrades[0]])
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.rg6UpgradesPrices[0][Inventory.RG6Upgrades[0]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.rg6UpgradesPrices[0][Inventory.RG6Upgrades[0]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.rg6UpgradesPrices[0][Inventory.RG6Upgrades[0]];
								Inventory.RG6Upgrades[0]++;
								int rg6UpgradesCount = Inventory.RG6Upgrades[0] + 
															Inventory.RG6Upgrades[1] + 
															Inventory.RG6Upgrades[2];
								if(rg6UpgradesCount > Achivements.rg6Upgrades)
								{
									Achivements.rg6Upgrades = rg6UpgradesCount;
								}
							}
						}
					}
					//RG6 Clip Size
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro3Y, 64, 64), upgrades[1]))
					{
						shopButton = true;
					}
					if (Inventory.RG6Upgrades[1] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.rg6UpgradesPrices[1][Inventory.RG6Upgrades[1]])
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.rg6UpgradesPrices[1][Inventory.RG6Upgrades[1]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.rg6UpgradesPrices[1][Inventory.RG6Upgrades[1]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.rg6UpgradesPrices[1][Inventory.RG6Upgrades[1]];
								Inventory.RG6Upgrades[1]++;
								int rg6UpgradesCount = Inventory.RG6Upgrades[0] + 
															Inventory.RG6Upgrades[1] + 
															Inventory.RG6Upgrades[2];
								if(rg6UpgradesCount > Achivements.rg6Upgrades)
								{
									Achivements.rg6Upgrades = rg6UpgradesCount;
								}
							}
						}
					}
					//RG6 Explosion Radius
					shopButton = false;
					// The RG6's third stat uses the radius icon upgrades[4].
					if (GUI.Button (new Rect (Screen.width/2+logro6X, Screen.height/2+logro3Y, 64, 64), upgrades[4]))
					{
						shopButton = true;
					}
					if (Inventory.RG6Upgrades[2] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.rg6UpgradesPrices[2][Inventory.RG6Upgrades[2]])
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.rg6UpgradesPrices[2][Inventory.RG6Upgrades[2]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.rg6UpgradesPrices[2][Inventory.RG6Upgrades[2]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.rg6UpgradesPrices[2][Inventory.RG6Upgrades[2]];
								Inventory.RG6Upgrades[2]++;
								int rg6UpgradesCount = Inventory.RG6Upgrades[0] + 
															Inventory.RG6Upgrades[1] + 
															Inventory.RG6Upgrades[2];
								if(rg6UpgradesCount > Achivements.rg6Upgrades)
								{
									Achivements.rg6Upgrades = rg6UpgradesCount;
								}
							}
						}
					}
				}
				
				// Page 2 hover text. The sniper row has no column 6 entry, matching the absence of
				// a third button.
				descripcion = "";
				
				if ((screenHeight-mouseY) > (centerY + logro1Y) && (screenHeight-mouseY) < (centerY + logro1Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "M40A5 - bolt action sniper rifle. Uses 7.62mm NATO munition.\nSelect with '4'";
					}
					else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
					{
						descripcion = "Damage done by every shot\nUpgrades "+Inventory.SniperUpgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
					{
						descripcion = "Clip size of the weapon\nUpgrades "+Inventory.SniperUpgrades[1]+"/5";
					}
				}
				else if ((screenHeight-mouseY) > (centerY + logro2Y) && (screenHeight-mouseY) < (centerY + logro2Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "FN SCAR 17S - semiautomatic combat asaoult rifle. Uses 7.62 NATO munition\nSelect with '5'";
					}
					else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
					{
						descripcion = "Damage done by every shot\nUpgrades "+Inventory.FNSCARUpgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
					{
						descripcion = "Clip size of the weapon\nUpgrades "+Inventory.FNSCARUpgrades[1]+"/5";
					}
					else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
					{
						descripcion = "Precision of the weapon\nUpgrades "+Inventory.FNSCARUpgrades[2]+"/5";
					}
				}
				else if ((screenHeight-mouseY) > (centerY + logro3Y) && (screenHeight-mouseY) < (centerY + logro3Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "RG6 - grenade launcher. Uses VOG-25 caseless grenades.\nSelect with '6'";
					}
					else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
					{
						descripcion = "Damage done by every shot\nUpgrades "+Inventory.RG6Upgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
					{
						descripcion = "Clip size of the weapon\nUpgrades "+Inventory.RG6Upgrades[1]+"/5";
					}
					else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
					{
						descripcion = "Explosion radius of a grenade\nUpgrades "+Inventory.RG6Upgrades[2]+"/5";
					}
				}
			}
			//PAGE3
			else if (shopPage == 2)
			{
				//Left Turret
				shopButton = false;
				// Page 3's left turret uses the turret icon weapons[6] and price weaponPrices[6].
				// The right turret below reuses both.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro1Y, 144, 64), weapons[6]))
				{
					shopButton = true;
				}
				if (Inventory.hasLTurret)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "Owned", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.weaponPrices[6])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "$"+Shop.weaponPrices[6], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro1Y+42, 64, 22), "$"+Shop.weaponPrices[6], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.weaponPrices[6];
							Inventory.hasLTurret = true;
						}
					}
				}
				
				if (Inventory.hasLTurret)
				{
					//Left Turret Damage
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro1Y, 64, 64), upgrades[0]))
					{
						shopButton = true;
					}
					if (Inventory.LTurretUpgrades[0] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						// Both turrets read the one browningUpgradesPrices table, each indexed by
						// its own level array, so equal levels cost the same on either side.
						if (Inventory.money < Shop.browningUpgradesPrices[0][Inventory.LTurretUpgrades[0]])
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[0][Inventory.LTurretUpgrades[0]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[0][Inventory.LTurretUpgrades[0]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.browningUpgradesPrices[0][Inventory.LTurretUpgrades[0]];
								Inventory.LTurretUpgrades[0]++;
								int lTurretUpgradesCount = Inventory.LTurretUpgrades[0] + 
															Inventory.LTurretUpgrades[1] + 
															Inventory.LTurretUpgrades[2];
								if(lTurretUpgradesCount > Achivements.lTurretUpgrades)
								{
									Achivements.lTurretUpgrades = lTurretUpgradesCount;
								}
							}
						}
					}
					//Left Turret Rate of Fire
					shopButton = false;
					// Rate of fire is the second turret stat, with icon upgrades[5]; range, the
					// third, uses upgrades[6].
					if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro1Y, 64, 64), upgrades[5]))
					{
						shopButton = true;
					}
					if (Inventory.LTurretUpgrades[1] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.browningUpgradesPrices[1][Inventory.LTurretUpgrades[1]])
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[1][Inventory.LTurretUpgrades[1]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[1][Inventory.LTurretUpgrades[1]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.browningUpgradesPrices[1][Inventory.LTurretUpgrades[1]];
								Inventory.LTurretUpgrades[1]++;
								int lTurretUpgradesCount = Inventory.LTurretUpgrades[0] + 
															Inventory.LTurretUpgrades[1] + 
															Inventory.LTurretUpgrades[2];
								if(lTurretUpgradesCount > Achivements.lTurretUpgrades)
								{
									Achivements.lTurretUpgrades = lTurretUpgradesCount;
								}
							}
						}
					}
					//Left Turret Range
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro6X, Screen.height/2+logro1Y, 64, 64), upgrades[6]))
					{
						shopButton = true;
					}
					if (Inventory.LTurretUpgrades[2] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro1Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.browningUpgradesPrices[2][Inventory.LTurretUpgrades[2]])
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[2][Inventory.LTurretUpgrades[2]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro1Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[2][Inventory.LTurretUpgrades[2]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.browningUpgradesPrices[2][Inventory.LTurretUpgrades[2]];
								Inventory.LTurretUpgrades[2]++;
								int lTurretUpgradesCount = Inventory.LTurretUpgrades[0] + 
															Inventory.LTurretUpgrades[1] + 
															Inventory.LTurretUpgrades[2];
								if(lTurretUpgradesCount > Achivements.lTurretUpgrades)
								{
									Achivements.lTurretUpgrades = lTurretUpgradesCount;
								}
							}
						}
					}
				}
				
				//Right Turret
				shopButton = false;
				// The right turret sits in row 2 and differs from the left one only in its
				// hasRTurret flag, its RTurretUpgrades levels and its achievement record.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro2Y, 144, 64), weapons[6]))
				{
					shopButton = true;
				}
				if (Inventory.hasRTurret)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "Owned", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.weaponPrices[6])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "$"+Shop.weaponPrices[6], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro2Y+42, 64, 22), "$"+Shop.weaponPrices[6], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.weaponPrices[6];
							Inventory.hasRTurret = true;
						}
					}
				}
				
				if (Inventory.hasRTurret)
				{
					//Right Turret Damage
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro2Y, 64, 64), upgrades[0]))
					{
						shopButton = true;
					}
					if (Inventory.RTurretUpgrades[0] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.browningUpgradesPrices[0][Inventory.RTurretUpgrades[0]])
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[0][Inventory.RTurretUpgrades[0]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro4X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[0][Inventory.RTurretUpgrades[0]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.browningUpgradesPrices[0][Inventory.RTurretUpgrades[0]];
								Inventory.RTurretUpgrades[0]++;
								int rTurretUpgradesCount = Inventory.RTurretUpgrades[0] + 
															Inventory.RTurretUpgrades[1] + 
															Inventory.RTurretUpgrades[2];
								if(rTurretUpgradesCount > Achivements.rTurretUpgrades)
								{
									Achivements.rTurretUpgrades = rTurretUpgradesCount;
								}
							}
						}
					}
					//Right Turret Rate of Fire
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro2Y, 64, 64), upgrades[5]))
					{
						shopButton = true;
					}
					if (Inventory.RTurretUpgrades[1] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.browningUpgradesPrices[1][Inventory.RTurretUpgrades[1]])
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[1][Inventory.RTurretUpgrades[1]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro5X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[1][Inventory.RTurretUpgrades[1]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.browningUpgradesPrices[1][Inventory.RTurretUpgrades[1]];
								Inventory.RTurretUpgrades[1]++;
								int rTurretUpgradesCount = Inventory.RTurretUpgrades[0] + 
															Inventory.RTurretUpgrades[1] + 
															Inventory.RTurretUpgrades[2];
								if(rTurretUpgradesCount > Achivements.rTurretUpgrades)
								{
									Achivements.rTurretUpgrades = rTurretUpgradesCount;
								}
							}
						}
					}
					//Right Turret Range
					shopButton = false;
					if (GUI.Button (new Rect (Screen.width/2+logro6X, Screen.height/2+logro2Y, 64, 64), upgrades[6]))
					{
						shopButton = true;
					}
					if (Inventory.RTurretUpgrades[2] == 5)
					{
						GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "Max", styles[3]);
					}
					else
					{
						if (Inventory.money < Shop.browningUpgradesPrices[2][Inventory.RTurretUpgrades[2]])
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[2][Inventory.RTurretUpgrades[2]], styles[4]);
						}
						else
						{
							GUI.Label (new Rect (Screen.width/2+logro6X+10, Screen.height/2+logro2Y+42, 54, 22), "$"+Shop.browningUpgradesPrices[2][Inventory.RTurretUpgrades[2]], styles[3]);
							if (shopButton)
							{
								Inventory.money -= Shop.browningUpgradesPrices[2][Inventory.RTurretUpgrades[2]];
								Inventory.RTurretUpgrades[2]++;
								int rTurretUpgradesCount = Inventory.RTurretUpgrades[0] + 
															Inventory.RTurretUpgrades[1] + 
															Inventory.RTurretUpgrades[2];
								if(rTurretUpgradesCount > Achivements.rTurretUpgrades)
								{
									Achivements.rTurretUpgrades = rTurretUpgradesCount;
								}
							}
						}
					}
				}
				
				//Left Barricade
				shopButton = false;
				// Barricades have no purchase step: the button itself buys the next strength
				// level. All three use the flat barricadesUpgradesPrices table, indexed by that
				// barricade's current level.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro3Y, 144, 64), weapons[8]))
				{
					shopButton = true;
				}
				// Barricade labels are 54 wide at 80 px into a 144-wide button, matching the
				// position of the weapon labels.
				if (Inventory.barricadeUpgrades[0] == 5)
				{
					GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[0]])
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[0]], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro1X+80, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[0]], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[0]];
							Inventory.barricadeUpgrades[0]++;
							int barricadeUpgradesCount = Inventory.barricadeUpgrades[0] + 
															Inventory.barricadeUpgrades[1] + 
															Inventory.barricadeUpgrades[2];
							if(barricadeUpgradesCount > Achivements.barricadesUpgrades)
							{
								Achivements.barricadesUpgrades = barricadeUpgradesCount;
							}
						}
					}
				}
				//Center Barricade
				shopButton = false;
				// The three barricade buttons span -232 to -88 (left, weapons[8]), -72 to 72
				// (centre, weapons[7]) and 88 to 232 (right, weapons[9]), so their hit areas never
				// overlap.
				if (GUI.Button (new Rect (Screen.width/2+logro3X, Screen.height/2+logro3Y, 144, 64), weapons[7]))
				{
					shopButton = true;
				}
				if (Inventory.barricadeUpgrades[1] == 5)
				{
					GUI.Label (new Rect (Screen.width/2+logro3X+80, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[1]])
					{
						GUI.Label (new Rect (Screen.width/2+logro3X+80, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[1]], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro3X+80, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[1]], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[1]];
							Inventory.barricadeUpgrades[1]++;
							int barricadeUpgradesCount = Inventory.barricadeUpgrades[0] + 
															Inventory.barricadeUpgrades[1] + 
															Inventory.barricadeUpgrades[2];
							if(barricadeUpgradesCount > Achivements.barricadesUpgrades)
							{
								Achivements.barricadesUpgrades = barricadeUpgradesCount;
							}
						}
					}
				}
				//Right Barricade
				shopButton = false;
				if (GUI.Button (new Rect (Screen.width/2+logro5X, Screen.height/2+logro3Y, 144, 64), weapons[9]))
				{
					shopButton = true;
				}
				if (Inventory.barricadeUpgrades[2] == 5)
				{
					GUI.Label (new Rect (Screen.width/2+logro5X+80, Screen.height/2+logro3Y+42, 54, 22), "Max", styles[3]);
				}
				else
				{
					if (Inventory.money < Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[2]])
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+80, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[2]], styles[4]);
					}
					else
					{
						GUI.Label (new Rect (Screen.width/2+logro5X+80, Screen.height/2+logro3Y+42, 54, 22), "$"+Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[2]], styles[3]);
						if (shopButton)
						{
							Inventory.money -= Shop.barricadesUpgradesPrices[Inventory.barricadeUpgrades[2]];
							Inventory.barricadeUpgrades[2]++;
							int barricadeUpgradesCount = Inventory.barricadeUpgrades[0] + 
															Inventory.barricadeUpgrades[1] + 
															Inventory.barricadeUpgrades[2];
							if(barricadeUpgradesCount > Achivements.barricadesUpgrades)
							{
								Achivements.barricadesUpgrades = barricadeUpgradesCount;
							}
						}
					}
				}
				// Page 3 hover text. The barricade row tests three 144-wide spans in columns 1, 3
				// and 5, matching the buttons.
				descripcion = "";
				
				if ((screenHeight-mouseY) > (centerY + logro1Y) && (screenHeight-mouseY) < (centerY + logro1Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "Browning M2 .50 caliber machine gun modified to automatically shoot at zombies. (left)";
					}
					else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
					{
						descripcion = "Damage done by every shot\nUpgrades "+Inventory.LTurretUpgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
					{
						descripcion = "Rate of Fire\nUpgrades "+Inventory.LTurretUpgrades[1]+"/5";
					}
					else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
					{
						descripcion = "Range of the targeting system\nUpgrades "+Inventory.LTurretUpgrades[2]+"/5";
					}
				}
				else if ((screenHeight-mouseY) > (centerY + logro2Y) && (screenHeight-mouseY) < (centerY + logro2Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "Browning M2 .50 caliber machine gun modified to automatically shoot at zombies. (right)";
					}
					else if (mouseX > (centerX + logro4X) && mouseX < (centerX + logro4X + 64))
					{
						descripcion = "Damage done by every shot\nUpgrades "+Inventory.RTurretUpgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 64))
					{
						descripcion = "Rate of Fire\nUpgrades "+Inventory.RTurretUpgrades[1]+"/5";
					}
					else if (mouseX > (centerX + logro6X) && mouseX < (centerX + logro6X + 64))
					{
						descripcion = "Range of the targeting system\nUpgrades "+Inventory.RTurretUpgrades[2]+"/5";
					}
				}
				else if ((screenHeight-mouseY) > (centerY + logro3Y) && (screenHeight-mouseY) < (centerY + logro3Y + 64))
				{
					if (mouseX > (centerX + logro1X) && mouseX < (centerX + logro1X + 144))
					{
						descripcion = "Upgrade barricade strength (left)\nUpgrades "+Inventory.barricadeUpgrades[0]+"/5";
					}
					else if (mouseX > (centerX + logro3X) && mouseX < (centerX + logro3X + 144))
					{
						descripcion = "Upgrade barricade strength (bridge)\nUpgrades "+Inventory.barricadeUpgrades[1]+"/5";
					}
					else if (mouseX > (centerX + logro5X) && mouseX < (centerX + logro5X + 144))
					{
						descripcion = "Upgrade barricade strength (right)\nUpgrades "+Inventory.barricadeUpgrades[2]+"/5";
					}
				}
			}
			
			//PREVIOUS
			if (shopPage != 0)
			{
				// PREVIOUS is drawn only above page 0 and NEXT only below page 2, so shopPage
				// stays within 0 to 2.
				if (GUI.Button (new Rect (Screen.width/2+logro1X, Screen.height/2+logro4Y, 224, 64), "PREVIOUS"))
				{
					// The page change shows from the next call; this call has already drawn the
					// old page's items and description.
					shopPage--;
				}
			}
			
			//NEXT
			if (shopPage != 2)
			{
				// NEXT spans 8 to 232 on the fourth row, mirroring PREVIOUS at -232 to -8.
				if (GUI.Button (new Rect (Screen.width/2+logro4X, Screen.height/2+logro4Y, 224, 64), "NEXT"))
				{
					shopPage++;
				}
			}
			
			GUI.Box 	(new Rect (Screen.width/2+subBoxX, Screen.height/2+logro5Y, 224, 64), "", styles[2]);
			
			// The shop's description label is inset 12 px and 200 wide, a little wider than the
			// achievements one, which fits the longer weapon texts.
			GUI.Label (new Rect (Screen.width/2+subBoxX+12, Screen.height/2+logro5Y+4, 200, 56), descripcion);
			
			// BACK queues the shop slide-out and then the main menu.
			if (GUI.Button (new Rect (Screen.width/2+backX, Screen.height/2+logro5Y, 224, 64), "BACK"))
			{
				menuState = 8;
				nextState = 0;
			}
			
			
		}
		//In Transition
		else if (menuState == 8)
		{
			// Upgrades slide-out draws only the frame, the description box and BACK, as the
			// slide-in does.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box (new Rect (Screen.width/2+box2X+menuOffSetX, Screen.height/2+box2Y, 496, 416), "", styles[1]);
			
			GUI.Box 	(new Rect (Screen.width/2+subBoxX+menuOffSetX, Screen.height/2+logro5Y, 224, 64), "", styles[2]);
			GUI.Button (new Rect (Screen.width/2+backX+menuOffSetX, Screen.height/2+logro5Y, 224, 64), "BACK");
			if ((Screen.width/2+boxX+menuOffSetX+474) < 0)
			{
				menuState = nextState;
				menuOffSetX = Screen.width-(Screen.width/2+boxX);
			}
		}
		//In Options Menu
		else if (menuState == 9)
		{
			// Options slide-in shows the boxes with no sliders; the sliders appear only in the
			// resting state.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box (new Rect (Screen.width/2+boxX+menuOffSetX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			
			GUI.Button (new Rect (Screen.width/2+button1X+menuOffSetX, Screen.height/2+button1Y, 256, 64), "CLEAR PROGRESS");
			GUI.Box (new Rect (Screen.width/2+button2X+menuOffSetX, Screen.height/2+button2Y, 256, 64), "VOLUME", styles[2]);
			GUI.Box (new Rect (Screen.width/2+button3X+menuOffSetX, Screen.height/2+button3Y, 256, 64), "SENSITIVITY", styles[2]);
			GUI.Button (new Rect (Screen.width/2+button5X+menuOffSetX, Screen.height/2+button5Y, 256, 64), "BACK");
			if (menuOffSetX < 0)
			{
				menuState = 10;
			}
		}
		//showing Option Menu
		else if (menuState == 10)
		{
			menuOffSetX = 0;
			GUI.Box (new Rect (Screen.width/2+boxX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			
			// Calls Inventory.clearProgress at once on click, with no confirmation step.
			if (GUI.Button (new Rect (Screen.width/2+button1X, Screen.height/2+button1Y, 256, 64), "CLEAR PROGRESS"))
			{
				Inventory.clearProgress();
			}
			// Read from the listener on every call, so the slider reflects the M-key mute (0) and
			// any other change before it is drawn.
			volumeSliderValue = AudioListener.volume;
			GUI.Box (new Rect (Screen.width/2+button2X, Screen.height/2+button2Y, 256, 64), "VOLUME", styles[2]);
			
			// The slider sits 20 px in and 40 px down inside the VOLUME box. Its 0 to 1 range
			// matches the listener's volume range.
			volumeSliderValue = GUI.HorizontalSlider(new Rect (Screen.width/2+button2X+20, Screen.height/2+button2Y+40, 216, 64), volumeSliderValue, 0f, 1f);
			GUI.Label (new Rect (Screen.width/2+button2X, Screen.height/2+button2Y+10, 256, 64), "VOLUME", styles[6]);
			// Writing the value straight back makes the listener the single holder of the volume;
			// soundOn is not touched.
			AudioListener.volume = volumeSliderValue;
				
			// Sensitivity follows the same read, slide and write-back cycle through
			// Inventory.sensitivity, limited to 0.2 to 2.
			sensSliderValue = Inventory.sensitivity;
			GUI.Box (new Rect (Screen.width/2+button3X, Screen.height/2+button3Y, 256, 64), "SENSITIVITY", styles[2]);
			
			sensSliderValue = GUI.HorizontalSlider(new Rect (Screen.width/2+button3X+20, Screen.height/2+button3Y+40, 216, 64), sensSliderValue, 0.2f, 2f);
			GUI.Label (new Rect (Screen.width/2+button3X, Screen.height/2+button3Y+10, 256, 64), "SENSITIVITY", styles[6]);
			Inventory.sensitivity = sensSliderValue;
			
			// BACK queues the options slide-out, then the main menu.
			if (GUI.Button (new Rect (Screen.width/2+button5X, Screen.height/2+button5Y, 256, 64), "BACK"))
			{
				menuState = 11;
				nextState = 0;
			}
		}
		//In Transition
		else if (menuState == 11)
		{
			// Options slide-out, with the same exit test and offset reset as the other slide-outs.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box (new Rect (Screen.width/2+boxX+menuOffSetX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			
			GUI.Button (new Rect (Screen.width/2+button1X+menuOffSetX, Screen.height/2+button1Y, 256, 64), "CLEAR PROGRESS");
			GUI.Box (new Rect (Screen.width/2+button2X+menuOffSetX, Screen.height/2+button2Y, 256, 64), "VOLUME", styles[2]);
			GUI.Button (new Rect (Screen.width/2+button5X+menuOffSetX, Screen.height/2+button5Y, 256, 64), "BACK");
			if ((Screen.width/2+boxX+menuOffSetX+474) < 0)
			{
				menuState = nextState;
				menuOffSetX = Screen.width-(Screen.width/2+boxX);
			}
		}
		//In About Menu
		else if (menuState == 12)
		{
			// About slide-in. The inner box runs from -192 to 112, leaving a 16 px gap above BACK
			// at 128.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box (new Rect (Screen.width/2+boxX+menuOffSetX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			GUI.Box (new Rect (Screen.width/2+button1X+menuOffSetX, Screen.height/2+button1Y, 256, 304), "", styles[2]);
			GUI.Button (new Rect (Screen.width/2+button5X+menuOffSetX, Screen.height/2+button5Y, 256, 64), "BACK");
			if (menuOffSetX < 0)
			{
				menuState = 13;
			}
		}
		//showing About Menu
		else if (menuState == 13)
		{
			menuOffSetX = 0;
			GUI.Box (new Rect (Screen.width/2+boxX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			GUI.Box (new Rect (Screen.width/2+button1X, Screen.height/2+button1Y, 256, 304), "", styles[2]);
			// The credits label is inset 24 px and 16 px, leaving a 208x272 text area inside the
			// 256x304 box.
			GUI.Label (new Rect (Screen.width/2+button1X+24, Screen.height/2+button1Y+16, 208, 272), aboutString);
			// BACK queues the about slide-out and then the main menu.
			if (GUI.Button (new Rect (Screen.width/2+button5X, Screen.height/2+button5Y, 256, 64), "BACK"))
			{
				menuState = 14;
				nextState = 0;
			}
		}
		//In Transition
		else if (menuState == 14)
		{
			// About slide-out, drawn with the same frame and inner box as its slide-in.
			menuOffSetX -= (int)(Time.deltaTime + menuSpeed);
			GUI.Box (new Rect (Screen.width/2+boxX+menuOffSetX, Screen.height/2+boxY, 288, 416), "", styles[0]);
			GUI.Box (new Rect (Screen.width/2+button1X+menuOffSetX, Screen.height/2+button1Y, 256, 304), "", styles[2]);
			GUI.Button (new Rect (Screen.width/2+button5X+menuOffSetX, Screen.height/2+button5Y, 256, 64), "BACK");
			// Once the panel is off the left edge, the main menu slide-in (nextState 0) starts
			// from the right-edge offset set here.
			if ((Screen.width/2+boxX+menuOffSetX+474) < 0)
			{
				menuState = nextState;
				menuOffSetX = Screen.width-(Screen.width/2+boxX);
			}
		}
		#endregion OnGuiMenu
	}
}
