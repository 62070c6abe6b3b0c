/*
 * Runs a Unity menu screen with level selection and a shop for bikes, helmets, jerseys, packs and
 * trousers, all saved in PlayerPrefs. Start resets shared static flags, finds the cost, cash and
 * buy GUI elements, seeds missing PlayerPrefs keys through Checkgameenums, then fades level and
 * item icons through Checklocks. Each mouse press goes to clickcontrol, which hit-tests GUI
 * textures. An item click records Upgradename and checkstatusnumber and shows either "Available"
 * or a price, and a later Buy press passes those to Checkstatus. Ownership is kept as
 * nine-character strings of '0' and '1', one character per item, which Checkstatus rewrites and
 * Checklocks reads.
 */
using UnityEngine;
using System;

public class Menu : MonoBehaviour
{
    /// <summary>
    /// Shows the price of the selected locked item, is empty for an owned item, or shows "NO CASH";
    /// clickcontrol parses it back into costupgrade when Buy is pressed.
    /// </summary>
    private GUIText Cost;
    private GUIText Earnedcash;
    private GUITexture Buy;
    /// <summary>
    /// The 1-based number of the item last selected in each category, set on any click whether or
    /// not the item is owned.
    /// </summary>
    public static int bikenumber;
    public static int helmetcount;
    public static int jerseycount;
    public static int packcount;
    public static int paintcount;
    public static int Levelnumber;
    /// <summary>
    /// The 1-based number of the owned item in each category, changed only when an owned item is
    /// clicked or an item is bought; Start sets all of them to 1.
    /// </summary>
    public static int countbike;
    public static int counthelmet;
    public static int countjersey;
    public static int countpack;
    public static int countpaint;
    private string Upgradename;
    private bool islevels;
    private bool isbike;
    private bool ishelmet;
    private bool ispack;
    private bool isjersey;
    private bool ispaint;
    private bool inupgrade;
    private bool ispurchased;
    private bool isfreecoins;
    private bool isbuycoins;
    private int levelcount;
    private int camview;
    /// <summary>
    /// 1-based number of the locked item last clicked; Buy acts only while it is above 1, and
    /// Checkstatus sets it back to 0 after a purchase, so each purchase needs a fresh item click.
    /// </summary>
    private int checkstatusnumber;
    /// <summary>
    /// Price tables are indexed by the 1-based item number (i + 1 in clickcontrol), so only entries
    /// 1 to 9 are looked up; trousercost serves the Paint icons and jacketcost the Jacket icons.
    /// </summary>
    private int[] helmetcost = new int[10]
	                               { 0, 500, 200, 400, 600, 1000, 1200, 1500, 2200, 2800 };
    private int[] trousercost = new int[10]
	                                { 0, 500, 300, 500, 800, 1200, 1500, 1800, 3000, 4000 };
    private int[] jacketcost = new int[10]
	                               { 0, 500, 300, 500, 800, 1200, 1500, 1800, 3000, 4000 };
    /// <summary>
    /// Example: a locked Bike3 click has i = 2, so the shown price is bikecost[3] = 25000.
    /// </summary>
    private int[] bikecost = new int[10]
	                             {
		0, 500, 15000, 25000, 40000, 50000, 100000, 120000, 180000,
		200000
	};
    /// <summary>
    /// Pack prices follow the same 1-based indexing, so a locked Pack2 shows packcost[2] = 15600.
    /// </summary>
    private int[] packcost = new int[10]
	                             {
		0, 1000, 15600, 26000, 41600, 53000, 104000, 124000, 186000,
		208000
	};
    public static int skyboxnumber;
    public static bool Isdialymode;
    public static bool islevelcomplete;
    public static int lvldistance;
    public static bool Iscreatenew;
    public static bool InCrateLvl;
    public static bool InDownloadLvl = false;
    /// <summary>
    /// Last price parsed from Cost; when Cost reads "NO CASH" it is not re-parsed and keeps its
    /// previous value.
    /// </summary>
    private int costupgrade;

    /// <summary>
    /// Sets up the menu; Checkgameenums must run before Checklocks, because Checklocks indexes nine
    /// characters of each unlock string, and the defaults are only seeded if the key is missing.
    /// </summary>
    private void Start()
    {
        // Clears state left in other scripts' statics by gameplay or the level editor, so each
        // return to this menu starts without test, edit, completion or daily-mode flags set.
        MainView.nowinTestMode = false;
        prevCreated.lvledit = false;
        BodyTriggerCs.EditorlevelComplete = false;
        BodyTriggerCs.Islevelcompleted = false;
        Editortarget.isreset = true;
        triggercheck.savepos = Vector3.zero;
        InCrateLvl = false;
        InDownloadLvl = false;
        Isdialymode = false;
        skyboxnumber = -1;
        lvldistance = 0;
        Iscreatenew = false;
        // Starts the AudioSource attached to this GameObject.
        audio.Play();
        Levelnumber = 1;
        levelcount = 0;
        bikenumber = 1;
        helmetcount = 1;
        jerseycount = 1;
        packcount = 1;
        paintcount = 1;
        countbike = 1;
        counthelmet = 1;
        countjersey = 1;
        countpack = 1;
        countpaint = 1;
        // Selection and ownership counters start at item 1, the item that Checkgameenums seeds as
        // unlocked in each category.
        camview = 1;
        Cost = GameObject.Find("Cost").guiText;
        Earnedcash = GameObject.Find("Earnedcash").guiText;
        // Font size scales with screen width; a 1920-pixel-wide screen gives 1920 / 30 = 64.
        Earnedcash.fontSize = Screen.width/30;
        Cost.fontSize = Screen.width/30;
        Cost.text = string.Empty;
        // Read before Checkgameenums runs, so on a first launch GetInt returns its default of 0.
        Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
        Buy = GameObject.Find("Buy").guiTexture;
        Buy.texture =
            Resources.Load("Available") as Texture2D;
        // Preselects the highest unlocked level when it is 14 or less; this also runs before the
        // key is seeded, so on a first launch Levelnumber becomes 0 until a level icon is clicked.
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) <= 14)
        {
            Levelnumber = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
        }
        // Seeding must come first: a missing unlock key would make GetString return an empty
        // string, and indexing it in Checklocks would throw.
        Checkgameenums();
        Checklocks();
    }

    private void Update()
    {
        // Only the press frame of the left button (or primary touch) is handled, so holding the
        // button does not repeat the action.
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }

    /// <summary>
    /// Hit-tests one press against level icons, the play button, the five item categories and the
    /// Buy button, and updates the selection, price label and Buy texture.
    /// </summary>
    private void clickcontrol(Vector2 pos)
    {
        // Covers Level1 to Level13; a level responds only if LevelsUnlocked is at least its
        // number, so with 3 unlocked, Level4 and higher ignore presses.
        for (var i = 1; i < 14; i++)
        {
            if (GameObject.Find("Level" + i).guiTexture.GetScreenRect().Contains(pos) &&
                PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= i)
            {
                // Switching pages and sliding the Buy, Cost, Bikedetails and upgradePlay objects
                // into view shows the upgrade page for the chosen level.
                Menu_Vallavex.levelSelectionDown();
                Menu_Vallavex.upgradePageUp();
                Levelnumber = i;
                iTween.MoveTo(GameObject.Find("Buy"),
                              iTween.Hash("y", 0.4, "time", 0.5, "delay", 0, "easeType", "easeOutExpo"));
                iTween.MoveTo(GameObject.Find("Cost"),
                              iTween.Hash("y", 0.48, "time", 0.5, "delay", 0, "easeType", "easeOutExpo"));
                iTween.MoveTo(GameObject.Find("Bikedetails"),
                              iTween.Hash("y", 0.65, "time", 0.5, "delay", 0.05, "easeType", "easeOutExpo"));
                iTween.MoveTo(GameObject.Find("upgradePlay"),
                              iTween.Hash("x", 0.85, "time", 0.8, "delay", 0.05, "easeType", "easeOutExpo"));
            }
        }
        // Tested on every press with no page check; it loads the Loading scene with a name such as
        // "LEVEL5" built from Levelnumber.
        if (GameObject.Find("upgradePlay").guiTexture.GetScreenRect().Contains(pos))
        {
            Loading.LevelName = "LEVEL" + Levelnumber;
            Application.LoadLevel("Loading");
        }
        // i runs from 0 to 8: object names use i + 1 (Bike1 to Bike9) and the unlock strings use
        // character i.
        for (var i = 0; i < 9; i++)
        {
            if (GameObject.Find("Bike" + (i + 1)).guiTexture.GetScreenRect().Contains(pos))
            {
                Upgradename = "Bike";
                ispurchased = false;
                var bikes = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
                // Needs the unlock string to have at least nine characters; the seeded value has
                // exactly nine.
                var bike = bikes[i];
                bikenumber = i + 1;
                // Raises a shared static flag for biketexturechange to react to the new bike
                // selection.
                biketexturechange.isbikeclicked = true;
                GameObject.Find("Bikedetails").guiTexture.texture =
                    Resources.Load("Bikes/Bike" + (i + 1) + "details") as Texture2D;
                // Spawns a HelixHealing effect at Bikeparticlepos and destroys it after two
                // seconds.
                var particleclone = Instantiate(Resources.Load("HelixHealing"),
                                                GameObject.Find("Bikeparticlepos").transform.position,
                                                GameObject.Find("Bikeparticlepos").transform.rotation) as GameObject;
                Destroy(particleclone, 2.0f);
                // The first tween drops BikeBody to y = -1.16 in 0.5 s; the second waits 0.75 s
                // and brings it back to 0.0636 with an elastic ease, so the model dips and bounces
                // back.
                iTween.MoveTo(GameObject.Find("BikeBody"),
                              iTween.Hash("y", -1.16, "time", 0.5, "delay", 0, "easeType", "easeInExpo"));
                iTween.MoveTo(GameObject.Find("BikeBody"),
                              iTween.Hash("y", 0.0636, "time", 0.5, "delay", 0.75, "easeType", "easeOutElastic"));
                // Only '1' counts as owned here: an owned bike becomes countbike and clears the
                // price, and any other character stores the item for Buy and shows its price.
                if (bike == '1')
                {
                    countbike = i + 1;
                    Cost.text = string.Empty;
                    Buy.texture =
                        Resources.Load("Available") as Texture2D;
                }
                else
                {
                    checkstatusnumber = i + 1;
                    Cost.text = bikecost[i + 1].ToString();
                    Buy.texture =
                        Resources.Load("Buy") as Texture2D;
                }
            }
            // Helmet clicks set helmetcount before calling Viewhelmettexture, then use the same
            // owned or priced branch as bikes, with helmetcost.
            if (GameObject.Find("Helmet" + (i + 1)).guiTexture.GetScreenRect().Contains(pos))
            {
                helmetcount = i + 1;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();

                Upgradename = "Helmet";
                ispurchased = false;
                print("times" + (i + 1));
                var helmets = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
                var helmet = helmets[i];
                if (helmet == '1')
                {
                    counthelmet = i + 1;
                    Cost.text = string.Empty;
                    Buy.texture =
                        Resources.Load("Available") as Texture2D;
                }
                else
                {
                    checkstatusnumber = i + 1;
                    Cost.text = helmetcost[i + 1].ToString();
                    Buy.texture =
                        Resources.Load("Buy") as Texture2D;
                }
            }
            // Jacket icons use the "Jersey" upgrade name, the Jerseyunlocked string and
            // jacketcost.
            if (GameObject.Find("Jacket" + (i + 1)).guiTexture.GetScreenRect().Contains(pos))
            {
                Upgradename = "Jersey";
                ispurchased = false;
                var jerseys = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
                var jersey = jerseys[i];
                jerseycount = i + 1;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
                if (jersey == '1')
                {
                    countjersey = i + 1;
                    Cost.text = string.Empty;
                    Buy.texture =
                        Resources.Load("Available") as Texture2D;
                }
                else
                {
                    checkstatusnumber = i + 1;
                    Cost.text = jacketcost[i + 1].ToString();
                    Buy.texture =
                        Resources.Load("Buy") as Texture2D;
                }
            }
            // Packs also drive the bike: bikenumber follows packcount, the bike-click flag and
            // bounce animation repeat, and an owned pack also sets countbike.
            if (GameObject.Find("Pack" + (i + 1)).guiTexture.GetScreenRect().Contains(pos))
            {
                print(string.Empty + PlayerPrefs.GetString(gameEnum.Packsunlocked));
                Upgradename = "Pack";
                ispurchased = false;
                var packs = PlayerPrefs.GetString(gameEnum.Packsunlocked);
                var pack = packs[i];
                packcount = i + 1;
                bikenumber = packcount;
                biketexturechange.isbikeclicked = true;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
                var particleclone = Instantiate(Resources.Load("HelixHealing"),
                                            GameObject.Find("Bikeparticlepos").transform.position,
                                            GameObject.Find("Bikeparticlepos").transform.rotation) as GameObject;
                Destroy(particleclone, 2.0f);
                iTween.MoveTo(GameObject.Find("BikeBody"),
                              iTween.Hash("y", -1.16, "time", 0.5, "delay", 0, "easeType", "easeInExpo"));
                iTween.MoveTo(GameObject.Find("BikeBody"),
                              iTween.Hash("y", 0.0636, "time", 0.5, "delay", 0.75, "easeType", "easeOutElastic"));
                if (pack == '1')
                {
                    countpack = i + 1;
                    countbike = countpack;
                    Cost.text = string.Empty;
                    Buy.texture =
                        Resources.Load("Available") as Texture2D;
                }
                else
                {
                    checkstatusnumber = i + 1;
                    Cost.text = packcost[i + 1].ToString();
                    Buy.texture =
                        Resources.Load("Buy") as Texture2D;
                }
            }
            // Paint icons use the "Trouser" upgrade name, the Trouserunlocked string and
            // trousercost, while updating paintcount and countpaint.
            if (GameObject.Find("Paint" + (i + 1)).guiTexture.GetScreenRect().Contains(pos))
            {
                Upgradename = "Trouser";
                ispurchased = false;
                var paints = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
                var paint = paints[i];
                paintcount = i + 1;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
                if (paint == '1')
                {
                    countpaint = i + 1;
                    Cost.text = string.Empty;
                    Buy.texture =
                        Resources.Load("Available") as Texture2D;
                }
                else
                {
                    checkstatusnumber = i + 1;
                    Cost.text = trousercost[i + 1].ToString();
                    Buy.texture =
                        Resources.Load("Buy") as Texture2D;
                }
            }
            // Sits inside the nine-pass loop, so one press can reach it up to nine times; after a
            // purchase, ispurchased and the reset checkstatusnumber block further passes, and the
            // texture name check limits it to the Buy state.
            if (GameObject.Find("Buy").guiTexture.GetScreenRect().Contains(pos) && checkstatusnumber > 1 &&
                ispurchased == false &&
                GameObject.Find("Buy").guiTexture.texture.name == "BUY")
            {
                // "NO CASH" cannot be parsed as an int, so the previous costupgrade is kept
                // instead.
                if (Cost.text != "NO CASH")
                {
                    costupgrade = int.Parse(Cost.text);
                }
                if (costupgrade > 0)
                {
                    Checkstatus(checkstatusnumber, costupgrade, Upgradename);
                }
            }
        }
    }

    /// <summary>
    /// Buys an item if saved cash covers upgradecost: it takes the cost from the cash, marks the
    /// item's character as '1' in its unlock string, and updates the owned counter and display;
    /// otherwise it only shows "NO CASH".
    /// </summary>
    private void Checkstatus(int Upgradenumber, int upgradecost, string nameofupgrade)
    {
        // Example: with 1000 cash, buying Helmet4 for 400 leaves 600 and turns "100000000" into
        // "100100000".
        if (upgradecost <= PlayerPrefs.GetInt(gameEnum.Earnedcash))
        {          
            // Set first so the remaining passes of clickcontrol's loop for the same press cannot
            // buy again.
            ispurchased = true;
            print("num and cost" + Upgradenumber + " " + upgradecost + "name " + Upgradename);
            PlayerPrefs.SetInt(gameEnum.Earnedcash,
                               PlayerPrefs.GetInt(gameEnum.Earnedcash) - upgradecost);
            Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString(); 
            // Passes the new balance text to Menu_Vallavex so its own coin display can match.
            Menu_Vallavex.coinsformenu = Earnedcash.text;
            if (nameofupgrade == "Bike")
            {
                var bikes = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
                // Strings cannot be changed in place, so the character is changed in an array and
                // the string is rebuilt and saved again.
                var bikeArr = bikes.ToCharArray();
                // Upgradenumber is 1-based, so item n is stored at index n - 1.
                bikeArr[Upgradenumber - 1] = '1';
                bikes = new string(bikeArr);
                PlayerPrefs.SetString(gameEnum.Bikesunlocked, bikes);
                countbike = Upgradenumber;
                biketexturechange.isbikeclicked = true;
                print("In bike");
            }
            if (nameofupgrade == "Helmet")
            {
                var helmets = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
                var helmetArr = helmets.ToCharArray();
                helmetArr[Upgradenumber - 1] = '1';
                helmets = new string(helmetArr);
                PlayerPrefs.SetString(gameEnum.Helmetsunlocked, helmets);
                counthelmet = Upgradenumber;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
                print("In Helmet");
            }
            if (nameofupgrade == "Jersey")
            {
                var jerseys = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
                var jerseysArr = jerseys.ToCharArray();
                jerseysArr[Upgradenumber - 1] = '1';
                jerseys = new string(jerseysArr);
                PlayerPrefs.SetString(gameEnum.Jerseyunlocked, jerseys);
                countjersey = Upgradenumber;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
                print("In Jersey");
            }
            if (nameofupgrade == "Pack")
            {
                var packs = PlayerPrefs.GetString(gameEnum.Packsunlocked);
                var packsArr = packs.ToCharArray();
                packsArr[Upgradenumber - 1] = '1';
                packs = new string(packsArr);
                PlayerPrefs.SetString(gameEnum.Packsunlocked, packs);
                // A bought pack also becomes the owned bike through countbike, matching the pack
                // click handling.
                countpack = Upgradenumber;
                countbike = countpack;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
                print("In Pack");
            }
            if (nameofupgrade == "Trouser")
            {
                var trousers = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
                var trouserArr = trousers.ToCharArray();
                trouserArr[Upgradenumber - 1] = '1';
                trousers = new string(trouserArr);
                PlayerPrefs.SetString(gameEnum.Trouserunlocked, trousers);
                countpaint = Upgradenumber;
                GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
                print(string.Empty + trousers + " " + trousers + "num " + Upgradenumber);
                print("In Trouser");
            }
            // After a purchase the item shows as available, Checklocks shows the new icon at full
            // opacity, and checkstatusnumber 0 means Buy does nothing until another locked item is
            // clicked.
            Cost.text = string.Empty;
            Buy.texture =
                Resources.Load("Available") as Texture2D;
            Checklocks();
            checkstatusnumber = 0;
        }
        else
        {
            // Cash is left unchanged; this text also makes the next Buy press skip parsing.
            Cost.text = "NO CASH";
        }
    }

    /// <summary>
    /// Writes default values only for keys that are missing, so saved progress, cash and unlocks
    /// are never overwritten.
    /// </summary>
    private void Checkgameenums()
    {
        if (!PlayerPrefs.HasKey(gameEnum.Score))
        {
            PlayerPrefs.SetInt(gameEnum.Score, 0);
        }
        if (!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        }
        // The body does not use i; after the first pass every unlock key exists, so the later
        // eight passes change nothing.
        for (var i = 0; i < 9; i++)
        {
            if (!PlayerPrefs.HasKey(gameEnum.Bikesunlocked))
            {
                // Nine characters, one per item, with only the first item unlocked.
                PlayerPrefs.SetString(gameEnum.Bikesunlocked, "100000000");
            }
            if (!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked))
            {
                PlayerPrefs.SetString(gameEnum.Helmetsunlocked, "100000000");
            }
            if (!PlayerPrefs.HasKey(gameEnum.Packsunlocked))
            {
                PlayerPrefs.SetString(gameEnum.Packsunlocked, "100000000");
            }
            if (!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked))
            {
                PlayerPrefs.SetString(gameEnum.Jerseyunlocked, "100000000");
            }
            if (!PlayerPrefs.HasKey(gameEnum.Trouserunlocked))
            {
                PlayerPrefs.SetString(gameEnum.Trouserunlocked, "100000000");
            }
        }
        // New players start with 0 cash.
        if (!PlayerPrefs.HasKey(gameEnum.Earnedcash))
        {
            PlayerPrefs.SetInt(gameEnum.Earnedcash, 0);
        }
        // These flags are saved as the strings "false", not as ints, so readers must use
        // GetString.
        if (!PlayerPrefs.HasKey(gameEnum.Likeus))
        {
            PlayerPrefs.SetString(gameEnum.Likeus, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Share))
        {
            PlayerPrefs.SetString(gameEnum.Share, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Download))
        {
            PlayerPrefs.SetString(gameEnum.Download, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Booster))
        {
            PlayerPrefs.SetString(gameEnum.Booster, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Pro))
        {
            PlayerPrefs.SetString(gameEnum.Pro, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Super))
        {
            PlayerPrefs.SetString(gameEnum.Super, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.Mega))
        {
            PlayerPrefs.SetString(gameEnum.Mega, "false");
        }
    }

    /// <summary>
    /// Fades each level and item icon to show whether it is unlocked, with the same 0.5 s duration
    /// and delay; it runs at start and after each purchase.
    /// </summary>
    private void Checklocks()
    {
        // Levels 1 to 13 are fully opaque when LevelsUnlocked is at least their number, otherwise
        // alpha 0.15.
        for (var i = 0; i < 13; i++)
        {
            if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= i + 1)
            {
                iTween.FadeTo(GameObject.Find("Level" + (i + 1)).gameObject,
                              iTween.Hash("alpha", 1, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            else
            {
                iTween.FadeTo(GameObject.Find("Level" + (i + 1)).gameObject,
                              iTween.Hash("alpha", .15, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
        }

        // Unlock strings are read again on every pass; only '0' dims an icon to alpha 0.2, so any
        // other character shows it as unlocked.
        for (var i = 0; i < 9; i++)
        {
            var bikes = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
            var helmets = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
            var packs = PlayerPrefs.GetString(gameEnum.Packsunlocked);
            var jerseys = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
            var trousers = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
            var bike = bikes[i];
            var helmet = helmets[i];
            var pack = packs[i];
            var jersey = jerseys[i];
            var trouser = trousers[i];
            if (bike == '0')
            {
                iTween.FadeTo(GameObject.Find("Bike" + (i + 1)).gameObject,
                              iTween.Hash("alpha", .2, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            else
            {
                iTween.FadeTo(GameObject.Find("Bike" + (i + 1)).gameObject,
                              iTween.Hash("alpha", 1, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            if (helmet == '0')
            {
                iTween.FadeTo(GameObject.Find("Helmet" + (i + 1)).gameObject,
                              iTween.Hash("alpha", .2, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            else
            {
                iTween.FadeTo(GameObject.Find("Helmet" + (i + 1)).gameObject,
                              iTween.Hash("alpha", 1, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            if (pack == '0')
            {
                iTween.FadeTo(GameObject.Find("Pack" + (i + 1)).gameObject,
                              iTween.Hash("alpha", .2, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            else
            {
                iTween.FadeTo(GameObject.Find("Pack" + (i + 1)).gameObject,
                              iTween.Hash("alpha", 1, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            if (jersey == '0')
            {
                iTween.FadeTo(GameObject.Find("Jacket" + (i + 1)).gameObject,
                              iTween.Hash("alpha", .2, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            else
            {
                iTween.FadeTo(GameObject.Find("Jacket" + (i + 1)).gameObject,
                              iTween.Hash("alpha", 1, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            if (trouser == '0')
            {
                iTween.FadeTo(GameObject.Find("Paint" + (i + 1)).gameObject,
                              iTween.Hash("alpha", .2, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
            else
            {
                iTween.FadeTo(GameObject.Find("Paint" + (i + 1)).gameObject,
                              iTween.Hash("alpha", 1, "time", .5f, "delay", .5f, "easetype", "easeOutExpo"));
            }
        }
    }
}
