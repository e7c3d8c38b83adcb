/*
 * Drives a six-slot first-person weapon set: each frame it reads input to aim, switch, reload and
 * fire, plays the matching animations and sounds, and draws the current weapon and its ammo on
 * screen. Per-slot settings live in parallel arrays indexed by currentWeapon (0 to 5), and
 * animation clip names are built from the slot's weapon string plus a suffix. Firing casts rays
 * from the screen centre, spawns impact effects by surface tag and passes damage to enemies, or
 * launches a projectile for slots without a shot particle system. changeWeapon and reloadWeapon
 * run as coroutines that set changingWeapon, which blocks further weapon input in Update until
 * they finish. While the game is paused, weapon stats are refreshed from the shop upgrade tables.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WeaponController : MonoBehaviour
{
    public GUIScript guiScript;
    public GUIStyle style;

    public GameController gameController;
    public PlayerController playerController;
    private float fieldOfViewBase = 60f;

    /// <summary>
    /// Index into every per-weapon array below; slot 0 to 5 matches HasWeapon's 1 to 6 after adding
    /// one.
    /// </summary>
    public int currentWeapon;

    /// <summary>
    /// Animation name prefix per slot; clips are looked up as this string plus suffixes such as
    /// _up, _down, _load, _reload, _tofront, _toside, _front_shoot and _side_shoot.
    /// </summary>
    public string[] weapon;
    public int[] bulletDamage;
    /// <summary>
    /// Set by updateWeapons from the RG6 table divided by ten, and sent to launched projectiles as
    /// setRadius.
    /// </summary>
    public float grenadeRadius;
    public bool[] autoFire;
    public bool[] reloadAfterFire;
    public ParticleSystem[] particleShot;
    /// <summary>
    /// Rays cast per shot and particles emitted per shot; updateWeapons overwrites only slot 2,
    /// from the Mosberg table.
    /// </summary>
    public int[] particleNum;
    /// <summary>
    /// Camera field of view used while the weapon is held to the front.
    /// </summary>
    public float[] fieldOfViewZoom;
    /// <summary>
    /// Seconds copied into coolDown after each shot.
    /// </summary>
    public float[] fireRate;
    public int[] magazineMaxAmmo;
    public int[] magazineAmmo;
    public Transform[] shellSpawnPoint;
    /// <summary>
    /// Ejected casing for most slots; for a slot whose particleShot is null, shoot launches this
    /// prefab as the projectile instead.
    /// </summary>
    public GameObject[] shellPrefab;
    public float[] shellDelay;
    /// <summary>
    /// Radius in screen pixels of the random spread around the screen centre.
    /// </summary>
    public float[] precision;
    public AudioClip audioNews;
    public AudioClip audioGameOver;
    public AudioClip[] audioShot;
    public AudioClip[] audioReload;
    public AudioClip[] audioMagIn;
    public AudioClip[] audioMagOut;
    public GameObject bullet;
    public GameObject particleBlood;
    public GameObject particleDirt;
    public GameObject particleWood;
    public GameObject particleConcrete;
    public GameObject particleMetal;
    public GameObject damagePrefab;
    public GameObject shotPrefab;
    private GameObject GUIDamage;
    public GUITexture sniperSight;
    public GUITexture crossHair;
    public float bulletSpeed = 1000f;

    private int layerMask;
    /// <summary>
    /// Shared raycast result, overwritten by each ray in shoot.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Counts down by frame time; switching, reloading and firing are read only once it drops below
    /// zero.
    /// </summary>
    private float coolDown = 0;
    /// <summary>
    /// True while a switch, a reload or a blockWeapon delay runs; Update ignores all weapon input
    /// meanwhile.
    /// </summary>
    private bool changingWeapon = false;
    /// <summary>
    /// Tracks whether the front aiming pose is active, so weaponToFront and weaponToSide each run
    /// once per change of the shift key.
    /// </summary>
    private bool frontWeapon = false;
    /// <summary>
    /// Keeps the looping news clip from restarting on every paused frame.
    /// </summary>
    private bool newsPlaying = false;

    public Texture2D[] imgWeapons;

    /// <summary>
    /// Fetched in Start; Update reads all keys through it.
    /// </summary>
    VW_InputFacade _input = null;

    void Start()
    {
        layerMask = 5121;
        // Raises the starting weapon and plays its reload sound half a second later.
        animation.Play(weapon[currentWeapon] + "_up");
        StartCoroutine(audioPlay(audioReload[currentWeapon], 0.5f));
        _input = VW_InputFacade.GetInstance();
    }

    void Update()
    {
        // The flag is cleared before the sound starts, so the game-over sound plays once.
        if (GUIScript.playGameOver)
        {
            GUIScript.playGameOver = false;
            StartCoroutine(audioPlay(audioGameOver, 0));
        }

        if (GUIScript.paused)
        {
            // Starts the looping news clip once when paused outside a game.
            if (!GUIScript.inGame && (!newsPlaying))
            {
                audio.clip = audioNews;
                audio.loop = true;
                audio.Play();
                newsPlaying = true;
            }

            // Paused frames reset the zoom and mouse sensitivity to the fivefold unzoomed level
            // and refresh stats from the shop, so upgrades bought in the menu apply on resume.
            Camera.main.fieldOfView = fieldOfViewBase;
            Camera.main.GetComponent<MouseLook>().sensitivityX = 5f * Inventory.sensitivity;
            Camera.main.GetComponent<MouseLook>().sensitivityY = 5f * Inventory.sensitivity;
            Camera.main.transform.parent.GetComponent<MouseLook>().sensitivityX = 5f * Inventory.sensitivity;
            Camera.main.transform.parent.GetComponent<MouseLook>().sensitivityY = 5f * Inventory.sensitivity;

            updateWeapons();

            if (crossHair.enabled)
            {
                crossHair.enabled = false;
            }
        }
        else
        {
            if (newsPlaying)
            {
                audio.Stop();
                newsPlaying = false;
            }

            if (crossHair.enabled)
            {
                // The crosshair is hidden while aiming and for slots 3 and 5, and shown again when
                // none of these holds.
                if (frontWeapon || currentWeapon == 3 || currentWeapon == 5)
                {
                    crossHair.enabled = false;
                }
            }
            else if (!frontWeapon && currentWeapon != 3 && currentWeapon != 5)
            {
                crossHair.enabled = true;
            }
        }

        // Returns before the cooldown is decremented, so this pause also freezes the remaining
        // cooldown.
        if (playerController.paused)
        {
            return;
        }

        coolDown -= Time.deltaTime;
        if (!changingWeapon)
        {
            // Holding shift brings the weapon to the front and releasing it sends it back;
            // frontWeapon makes each transition run once.
            if (_input.GetKeyLeftShift() && !frontWeapon && !changingWeapon)
            {
                frontWeapon = true;
                weaponToFront();
            }
            else if ((!_input.GetKeyLeftShift()) && frontWeapon && (!changingWeapon))
            {
                frontWeapon = false;
                weaponToSide();
            }

            // Only one of next, previous or reload is taken per frame, but firing is still checked
            // in that same frame.
            if (coolDown < 0)
            {
                if (_input.GetKeyNextWeapon())
                {
                    SelectNextWeapon();
                }
                else if (_input.GetKeyPrevWeapon())
                {
                    SelectPrevWeapon();
                }
                else if (_input.GetKeyR() && magazineAmmo[currentWeapon] < magazineMaxAmmo[currentWeapon])
                {
                    StartCoroutine(reloadWeapon());
                }

                // Automatic weapons fire on every frame the button is held, limited by coolDown;
                // the others need a fresh press.
                if (autoFire[currentWeapon])
                {
                    if (_input.GetButtonFire1())
                    {
                        shoot();
                    }
                }
                else
                {
                    if (_input.GetButtonDownFire1())
                    {
                        shoot();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Steps forward through the slots, wrapping from 5 to 0, until an owned weapon is found or the
    /// search returns to the current slot. Example: current slot 1, owning only slots 0 and 3: it
    /// tries 2 (HasWeapon(3) is false), then 3 (HasWeapon(4) is true), and switches to 3.
    /// </summary>
    void SelectNextWeapon()
    {
        int nextWeap = currentWeapon + 1;
        nextWeap = (nextWeap > 5) ? 0 : nextWeap;
        while (currentWeapon != nextWeap)
        {
            if (HasWeapon(nextWeap + 1))
            {
                break;
            }
            nextWeap += 1;
            nextWeap = (nextWeap > 5) ? 0 : nextWeap;
        }
        // No other owned weapon was found, so no switch is started.
        if (currentWeapon == nextWeap)
        {
            return;
        }
        StartCoroutine(changeWeapon(nextWeap));
    }

    /// <summary>
    /// Mirror of SelectNextWeapon, stepping backward and wrapping from 0 to 5.
    /// </summary>
    void SelectPrevWeapon()
    {
        int nextWeap = currentWeapon - 1;
        nextWeap = (nextWeap < 0) ? 5 : nextWeap;
        while (currentWeapon != nextWeap)
        {
            if (HasWeapon(nextWeap + 1))
            {
                break;
            }
            nextWeap -= 1;
            nextWeap = (nextWeap < 0) ? 5 : nextWeap;
        }
        if (currentWeapon == nextWeap)
        {
            return;
        }
        StartCoroutine(changeWeapon(nextWeap));
    }

    /**
     * weap = weapon enumerator value;
     * (range 1-6)
     * */
    bool HasWeapon(int weap)
    {
        // Any value outside 1 to 6 logs an error and falls through to false, so the selection
        // loops treat it as not owned.
        switch (weap)
        {
            case 1: return Inventory.hasPistol;
            case 2: return Inventory.hasMP5;
            case 3: return Inventory.hasMosberg;
            case 4: return Inventory.hasSniper;
            case 5: return Inventory.hasFNSCAR;
            case 6: return Inventory.hasRG6;
            default:
                {
                    Debug.LogError("Unexpected Weapon in HasWeapon");
                    break;
                }
        }
        return false;
    }

    public void OnGUI()
    {
        if (GUIScript.paused)
        {
            return;
        }

        // Top-right HUD: the weapon image, with the current and maximum magazine count below it.
        GUI.DrawTexture(new Rect(Screen.width - 160, 20, 144, 64), imgWeapons[currentWeapon]);
        GUI.Label(new Rect(Screen.width - 160, 90, 144, 32), magazineAmmo[currentWeapon] + " / " + magazineMaxAmmo[currentWeapon], style);
    }

    private void shoot()
    {
        // Lets only the first headshot pellet of a shot count toward the headshot achievements.
        bool isFirstTarget = true;

        if (magazineAmmo[currentWeapon] > 0)
        {
            magazineAmmo[currentWeapon]--;
            string weap = weapon[currentWeapon];
            // Stops the current clip so the shot animation restarts even during rapid fire.
            if (animation.isPlaying)
            {
                animation.Stop();
            }
            // Reads shift directly rather than frontWeapon, so the chosen pose matches the key in
            // this frame.
            if (_input.GetKeyLeftShift())
            {
                animation.Play(weap + "_front_shoot");
            }
            else
            {
                animation.Play(weap + "_side_shoot");
            }
            audio.PlayOneShot(audioShot[currentWeapon]);
            // Slots that cycle after each shot queue their _reload clip after the shot clip,
            // unless held to the front; slots 3 and 2 also play the cycling sound after 1 and 0.1
            // seconds.
            if (reloadAfterFire[currentWeapon])
            {
                if (!frontWeapon)
                {
                    animation.PlayQueued(weap + "_reload");
                }
                if (currentWeapon == 3)
                {
                    StartCoroutine(audioPlay(audioReload[currentWeapon], 1));
                }
                if (currentWeapon == 2)
                {
                    StartCoroutine(audioPlay(audioReload[currentWeapon], 0.1f));
                }
            }
            // Starts the cooldown; Update reads no fire input until it falls below zero again.
            coolDown = fireRate[currentWeapon];
            // One ray per pellet, each with its own spread. Example: precision 20 picks a point up
            // to 20 pixels from the screen centre, and the ray reaches at most 200 units against
            // layerMask.
            for (int i = 0; i < particleNum[currentWeapon]; i++)
            {
                Vector2 pos = Random.insideUnitCircle * precision[currentWeapon];
                Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2 + pos.x, Screen.height / 2 + pos.y));
                if (Physics.Raycast(ray, out hit, 200, layerMask))
                {
                    // Aligns impact effects with the surface normal.
                    Quaternion rot = Quaternion.FromToRotation(Vector3.up, hit.normal);
                    if (hit.transform.tag == "Enemy")
                    {
                        Instantiate(particleBlood, hit.point, rot);
                        // The value returned by DamagePasser selects the label: 1 shows a headshot
                        // with triple the base damage; otherwise a one-percent roll shows a
                        // critical label with double, else the base damage. The amount passed to
                        // doDamage here is the base damage in every case.
                        int bodyPartID = hit.transform.gameObject.GetComponent<DamagePasser>().doDamage(bulletDamage[currentWeapon]);
                        GUIDamage = (GameObject)Instantiate(damagePrefab, hit.point, Camera.main.transform.rotation);
                        GUIDamage.GetComponent<MeshRenderer>().material.color = Color.red;
                        if (bodyPartID == 1)
                        {
                            GUIDamage.GetComponent<TextMesh>().text = "HEADSHOT  -" + (bulletDamage[currentWeapon] * 3);

                            if (isFirstTarget)
                            {
                                isFirstTarget = false;
                                Achivements.headshot = Achivements.headshot + 1;
                                Achivements.currHeadshotInARow = Achivements.currHeadshotInARow + 1;

                                if (Achivements.currHeadshotInARow > Achivements.maxHeadshotInARow)
                                {
                                    Achivements.maxHeadshotInARow = Achivements.currHeadshotInARow;
                                }

                            }

                        }
                        else
                        {
                            if (Random.value < 0.01f)
                            {
                                GUIDamage.GetComponent<TextMesh>().text = "CRITICAL  -" + (bulletDamage[currentWeapon] * 2);
                                // Any non-headshot enemy hit resets the headshot streak.
                                Achivements.currHeadshotInARow = 0;
                            }
                            else
                            {
                                GUIDamage.GetComponent<TextMesh>().text = "-" + bulletDamage[currentWeapon];
                                Achivements.currHeadshotInARow = 0;
                            }
                        }
                    }

                    if (hit.transform.tag == "Bird")
                    {
                        Instantiate(particleBlood, hit.point, rot);

                        // Birds take one point of damage by message, and the receiver is optional.
                        hit.transform.SendMessage("doDamage", 1, SendMessageOptions.DontRequireReceiver);
                    }

                    if (hit.transform.tag == "dirt")
                    {
                        // Surface effects are destroyed after two seconds; the blood effects above
                        // are not.
                        Destroy(Instantiate(particleDirt, hit.point, rot), 2);
                    }
                    if (hit.transform.tag == "wood")
                    {
                        Destroy(Instantiate(particleWood, hit.point, rot), 2);
                    }
                    if (hit.transform.tag == "concrete")
                    {
                        Destroy(Instantiate(particleConcrete, hit.point, rot), 2);
                    }
                    if (hit.transform.tag == "metal")
                    {
                        Destroy(Instantiate(particleMetal, hit.point, rot), 2);
                    }
                }
            }
            // A slot with a shot particle system fires by raycast: it restarts the muzzle effect
            // and ejects a casing if it has a spawn point.
            if (particleShot[currentWeapon] != null)
            {
                if (particleShot[currentWeapon].isPlaying)
                {
                    particleShot[currentWeapon].Stop();
                    particleShot[currentWeapon].Clear();
                }
                particleShot[currentWeapon].Emit(particleNum[currentWeapon]);
                if (shellSpawnPoint[currentWeapon] != null)
                {
                    StartCoroutine(releaseShell());
                }
            }
            else
            {

                // Projectile branch: resets the per-grenade enemy counter, then spawns the
                // projectile at the spawn point facing the camera, turned 180 degrees about Y and
                // tilted 5 degrees about X, so the impulse along its negative forward axis points
                // close to the camera's view direction.
                Achivements.currEnemiesGrenade = 0;

                GameObject bomb = (GameObject)Instantiate(shellPrefab[currentWeapon], shellSpawnPoint[currentWeapon].position, Camera.main.transform.rotation);
                bomb.transform.Rotate(new Vector3(0, 1, 0), 180);
                bomb.transform.Rotate(new Vector3(1, 0, 0), 5);
                bomb.rigidbody.AddForce(-bomb.transform.forward * 30, ForceMode.Impulse);
                // Radius and damage are handed over by message, using the latest values from
                // updateWeapons.
                bomb.SendMessage("setRadius", grenadeRadius, SendMessageOptions.DontRequireReceiver);
                bomb.SendMessage("setDamage", bulletDamage[currentWeapon], SendMessageOptions.DontRequireReceiver);
            }

        }
        else
        {
            // An empty magazine starts a reload instead of firing.
            StartCoroutine(reloadWeapon());
        }
    }

    /// <summary>
    /// Lowers the current weapon, raises the new one and only then updates currentWeapon, so the
    /// HUD shows the old slot until the raise finishes while changingWeapon blocks input. Slots 0,
    /// 1 and 2 play their reload sound 0.5, 0.3 and 0.2 seconds into the raise.
    /// </summary>
    IEnumerator changeWeapon(int newWeapon)
    {
        // Leaving the front pose first restores field of view, sensitivity and, for the sniper,
        // the model and scope state.
        if (frontWeapon)
        {
            weaponToSide();
        }
        frontWeapon = false;
        string downAnimation = weapon[currentWeapon] + "_down";
        string upAnimation = weapon[newWeapon] + "_up";
        changingWeapon = true;
        animation.Play(downAnimation);
        yield return new WaitForSeconds(animation[downAnimation].length);
        animation.Play(upAnimation);
        if (newWeapon == 0)
        {
            StartCoroutine(audioPlay(audioReload[newWeapon], 0.5f));
        }
        if (newWeapon == 1)
        {
            StartCoroutine(audioPlay(audioReload[newWeapon], 0.3f));
        }
        if (newWeapon == 2)
        {
            StartCoroutine(audioPlay(audioReload[newWeapon], 0.2f));
        }
        yield return new WaitForSeconds(animation[upAnimation].length);
        currentWeapon = newWeapon;
        changingWeapon = false;
    }

    /// <summary>
    /// Refills the magazine only after the load animation ends, with changingWeapon set throughout.
    /// Slot 5 has no _load clip, so it is lowered, held for an extra second and raised instead.
    /// Sound timings per slot are fixed offsets from the start.
    /// </summary>
    IEnumerator reloadWeapon()
    {
        if (frontWeapon)
        {
            weaponToSide();
        }
        frontWeapon = false;
        changingWeapon = true;
        if (currentWeapon != 5)
        {
            animation.Play(weapon[currentWeapon] + "_load");
        }
        if (currentWeapon == 0 || currentWeapon == 1)
        {
            StartCoroutine(audioPlay(audioMagOut[currentWeapon], 0));
            StartCoroutine(audioPlay(audioMagIn[currentWeapon], 0.5f));
        }
        else if (currentWeapon == 2)
        {
            StartCoroutine(audioPlay(audioMagOut[currentWeapon], 0.3f));
            StartCoroutine(audioPlay(audioMagIn[currentWeapon], 1.1f));
        }
        else if (currentWeapon == 3)
        {
            StartCoroutine(audioPlay(audioMagOut[currentWeapon], 0.3f));
            StartCoroutine(audioPlay(audioMagIn[currentWeapon], 1.1f));
            StartCoroutine(audioPlay(audioReload[currentWeapon], 2.3f));
        }
        else if (currentWeapon == 4)
        {
            StartCoroutine(audioPlay(audioMagOut[currentWeapon], 0.1f));
            StartCoroutine(audioPlay(audioMagIn[currentWeapon], 0.3f));
        }
        if (currentWeapon != 5)
        {
            yield return new WaitForSeconds(animation[weapon[currentWeapon] + "_load"].length);
        }
        else
        {
            animation.Play(weapon[currentWeapon] + "_down");
            yield return new WaitForSeconds(animation[weapon[currentWeapon] + "_down"].length + 1f);
            animation.Play(weapon[currentWeapon] + "_up");
            yield return new WaitForSeconds(animation[weapon[currentWeapon] + "_up"].length);
        }
        // Slot 3 plays its _reload clip after the refill, which keeps input blocked until that
        // clip ends.
        magazineAmmo[currentWeapon] = magazineMaxAmmo[currentWeapon];
        if (currentWeapon == 3)
        {
            animation.Play(weapon[currentWeapon] + "_reload");
            yield return new WaitForSeconds(animation[weapon[currentWeapon] + "_reload"].length);
        }
        changingWeapon = false;
    }

    /// <summary>
    /// Plays the clip as a one-shot after delay seconds, so several sounds can overlap on the same
    /// AudioSource.
    /// </summary>
    IEnumerator audioPlay(AudioClip clip, float delay)
    {
        yield return new WaitForSeconds(delay);
        audio.PlayOneShot(clip);
    }

    /// <summary>
    /// Plays the aiming clip at double speed, zooms to the slot's field of view and cuts
    /// sensitivity to one fifth of the unzoomed level. Slot 3 switches to the scope overlay 0.2
    /// seconds later.
    /// </summary>
    void weaponToFront()
    {
        animation[weapon[currentWeapon] + "_tofront"].speed = 2f;
        animation.Play(weapon[currentWeapon] + "_tofront");
        Camera.main.fieldOfView = fieldOfViewZoom[currentWeapon];
        Camera.main.GetComponent<MouseLook>().sensitivityX = 1f * Inventory.sensitivity;
        Camera.main.GetComponent<MouseLook>().sensitivityY = 1f * Inventory.sensitivity;
        Camera.main.transform.parent.GetComponent<MouseLook>().sensitivityX = 1f * Inventory.sensitivity;
        Camera.main.transform.parent.GetComponent<MouseLook>().sensitivityY = 1f * Inventory.sensitivity;
        if (currentWeapon == 3)
        {
            StartCoroutine(SniperSight(true, 0.2f));
        }
    }

    /// <summary>
    /// After delay, hides every renderer under this object and shows the scope overlay, or does the
    /// reverse when enable is false.
    /// </summary>
    IEnumerator SniperSight(bool enable, float delay)
    {
        yield return new WaitForSeconds(delay);
        Renderer[] renders = gameObject.GetComponentsInChildren<Renderer>();
        foreach (Renderer r in renders)
        {
            r.enabled = !enable;
        }
        sniperSight.enabled = enable;
    }

    /// <summary>
    /// Reverse of weaponToFront: a double-speed return clip, the base field of view and fivefold
    /// sensitivity; for slot 3 the model comes back after 0.1 seconds.
    /// </summary>
    void weaponToSide()
    {
        animation[weapon[currentWeapon] + "_toside"].speed = 2f;
        animation.Play(weapon[currentWeapon] + "_toside");

        Camera.main.fieldOfView = fieldOfViewBase;
        Camera.main.GetComponent<MouseLook>().sensitivityX = 5f * Inventory.sensitivity;
        Camera.main.GetComponent<MouseLook>().sensitivityY = 5f * Inventory.sensitivity;
        Camera.main.transform.parent.GetComponent<MouseLook>().sensitivityX = 5f * Inventory.sensitivity;
        Camera.main.transform.parent.GetComponent<MouseLook>().sensitivityY = 5f * Inventory.sensitivity;

        if (currentWeapon == 3)
        {
            StartCoroutine(SniperSight(false, 0.1f));
        }
    }

    /// <summary>
    /// After the slot's shellDelay, spawns a casing at the spawn point, pushes it to the right with
    /// random upward and forward parts and a random spin, and removes it after ten seconds.
    /// currentWeapon is read after the delay.
    /// </summary>
    IEnumerator releaseShell()
    {
        yield return new WaitForSeconds(shellDelay[currentWeapon]);
        GameObject shell = (GameObject)Instantiate(shellPrefab[currentWeapon], shellSpawnPoint[currentWeapon].position, shellSpawnPoint[currentWeapon].rotation);
        shell.rigidbody.AddForce(shell.transform.right + shell.transform.up * Random.value + shell.transform.forward * Random.value, ForceMode.Impulse);
        shell.rigidbody.AddTorque(shell.transform.right * Random.value * -Random.value, ForceMode.Impulse);
        Destroy(shell, 10);
    }

    /// <summary>
    /// Holds changingWeapon true for delay seconds, which makes Update skip aiming, switching,
    /// reloading and firing for that time.
    /// </summary>
    IEnumerator blockWeapon(float delay)
    {
        changingWeapon = true;
        yield return new WaitForSeconds(delay);
        changingWeapon = false;
    }

    /// <summary>
    /// Copies stats from the shop tables at the upgrade level bought: row 0 is damage and row 1 is
    /// magazine size for every slot. Row 2 differs per weapon: RG6 gives grenadeRadius after
    /// division by ten (50 becomes 5), Mosberg gives the pellet count, and pistol, MP5 and FNSCAR
    /// give spread; the sniper's row 2 is not read here.
    /// </summary>
    void updateWeapons()
    {
        bulletDamage[0] = Shop.pistolUpgradeValues[0][Inventory.PistolUpgrades[0]];
        bulletDamage[1] = Shop.mp5UpgradeValues[0][Inventory.MP5Upgrades[0]];
        bulletDamage[2] = Shop.mosbergUpgradeValues[0][Inventory.MosbergUpgrades[0]];
        bulletDamage[3] = Shop.sniperUpgradeValues[0][Inventory.SniperUpgrades[0]];
        bulletDamage[4] = Shop.fnscarUpgradeValues[0][Inventory.FNSCARUpgrades[0]];
        bulletDamage[5] = Shop.rg6UpgradeValues[0][Inventory.RG6Upgrades[0]];

        magazineMaxAmmo[0] = Shop.pistolUpgradeValues[1][Inventory.PistolUpgrades[1]];
        magazineMaxAmmo[1] = Shop.mp5UpgradeValues[1][Inventory.MP5Upgrades[1]];
        magazineMaxAmmo[2] = Shop.mosbergUpgradeValues[1][Inventory.MosbergUpgrades[1]];
        magazineMaxAmmo[3] = Shop.sniperUpgradeValues[1][Inventory.SniperUpgrades[1]];
        magazineMaxAmmo[4] = Shop.fnscarUpgradeValues[1][Inventory.FNSCARUpgrades[1]];
        magazineMaxAmmo[5] = Shop.rg6UpgradeValues[1][Inventory.RG6Upgrades[1]];

        grenadeRadius = Shop.rg6UpgradeValues[2][Inventory.RG6Upgrades[2]] / 10f;

        particleNum[2] = Shop.mosbergUpgradeValues[2][Inventory.MosbergUpgrades[2]];

        precision[0] = Shop.pistolUpgradeValues[2][Inventory.PistolUpgrades[2]];
        precision[1] = Shop.mp5UpgradeValues[2][Inventory.MP5Upgrades[2]];
        precision[4] = Shop.fnscarUpgradeValues[2][Inventory.FNSCARUpgrades[2]];
    }
}
