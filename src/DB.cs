/*
 * Builds the in-memory catalogue of wearable items for six scene groups plus a list of hair
 * styles, and keeps in PlayerPrefs which of them are locked. Awake runs loadStartData, which sets
 * one flag string per group from PlayerPrefs or from a built-in default. Start then creates the
 * items and hands each one the next character of its group's string through a running index.
 * saveStartData goes the other way: it rebuilds each string from every item's getIsLocked() in the
 * same order, so each position in a saved string matches the item Start creates there on the next
 * run. It needs Start to have run, because it reads md_girls_scenes keys 2 to 7.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps all catalogue data in public fields, so other components reach it through a reference to
/// this component. The dictionaries and lists are created by field initializers and are never null,
/// but they stay empty until Start has run. numOfOpenClothes is the one static member, so its value
/// is shared by every instance and outlives this component within a session.
/// </summary>
public class DB : MonoBehaviour
{
    /// <summary>
    /// These are the two one-character strings that make up every flag string below, and each
    /// item's last constructor argument is one of them. No step here checks the characters, so any
    /// other character in a saved string would be passed to DataFor_Item as it is.
    /// </summary>
    public const string LOCKED   = "0";
    public const string UNLOCKED = "1";

    /// <summary>
    /// Unity serializes this public list, so its sprites are assigned in the Inspector rather than
    /// in code; it starts empty here.
    /// </summary>
    public List<Sprite> ml_spr_button_ready = new List<Sprite>();

    /// <summary>
    /// Subtracted from the x of every cupboard position built in Start, hair included, so it shifts
    /// the whole cupboard layout left as one block and leaves the on-body positions alone. For
    /// example, the first dom earring slot gets x = -0.1678458 - 0.07 = -0.2378458. Being private
    /// and not marked for serialization, it cannot be changed from the Inspector, only here.
    /// </summary>
    float delta = 0.07f;

    /// <summary>
    /// Depth constants used as the z of each category's on-body position in Start. From most to
    /// least negative they run: toys_bags -1.1, up and dress -0.8, e_n -0.7, down -0.6, shoes -0.5,
    /// cupboard -0.4. The hair helpers add -1.0 and -0.1 to this order. Each call site reads the
    /// constant rather than a literal, so changing one value moves every item of that category in
    /// all six groups at once.
    /// </summary>
    public const float d_e_n    = -0.7f;
    public const float d_shoes  = -0.5f;
    public const float d_down   = -0.6f;
    public const float d_up     = -0.8f;
    /// <summary>
    /// It has the same value as d_up, so an up item and a dress item sit at equal depth. Which one
    /// appears in front then depends on rendering settings, not on z.
    /// </summary>
    public const float d_dress  = -0.8f;
    /// <summary>
    /// Shared by two categories stored under key 6: the kladovka "toys" items and the office "bag"
    /// items. Both get this depth.
    /// </summary>
    public const float d_toys_bags = -1.1f;
    /// <summary>
    /// Used as the z of every cupboard position, for clothing and hair alike, so all cupboard slots
    /// lie in one depth plane.
    /// </summary>
    public const float d_cupboard = -0.4f; 


    /// <summary>
    /// Holds one flag character per dom item, consumed in creation order across keys 1 to 5: 8 + 11
    /// + 8 + 9 + 10 = 46 characters, which matches this literal's length. loadStartData assigns
    /// this field on every path before Start reads it, so this initializer value never reaches
    /// Start. A string shorter than the item count makes Start throw IndexOutOfRangeException at
    /// the first index past its end.
    /// </summary>
    string dom_clothes = "1111000011110000000111100001111000001111000000";
    /// <summary>
    /// Read from PlayerPrefs in loadStartData, falling back to 0, and written back in
    /// saveStartData. Nothing shown here changes it between those two calls.
    /// </summary>
    public static int numOfOpenClothes = 0;
    /// <summary>
    /// Holds one flag per zima item across keys 2, 3 and 4: 9 + 7 + 15 = 31 characters, matching
    /// this literal. There are no earrings or dress entries in this group.
    /// </summary>
    string zima_clothes = "1111000001110000111100000000000";
    /// <summary>
    /// Holds one flag per rock_zal item across keys 2 to 5: 11 + 8 + 9 + 5 = 33 characters,
    /// matching this literal.
    /// </summary>
    string rock_zal_clothes = "111100000001111000011110000011110";
    /// <summary>
    /// Holds one flag per kladovka item across keys 2 to 6, the last being toys: 11 + 11 + 12 + 10
    /// + 10 = 54 characters, matching this literal.
    /// </summary>
    string kladovka_clothes = "111100000001111000000011110000000011110000001111000000";
    /// <summary>
    /// Holds one flag per office item across keys 1, 2, 3, 4 and 6: 7 + 12 + 10 + 9 + 10 = 48
    /// characters, matching this literal. Key 5 is never created for this group.
    /// </summary>
    string office_clothes = "111100011110000000011110000001111000001111000000";
    /// <summary>
    /// Holds one flag per konferenc_zal item across keys 1 to 5: 7 + 11 + 7 + 7 + 11 = 43
    /// characters, matching this literal. Its PlayerPrefs key is the field name itself, without the
    /// _clothes suffix the other groups use.
    /// </summary>
    string konference_zal = "1111000111100000001111000111100011110000000";
    /// <summary>
    /// Holds one flag per hair entry, ids 0 to 21: 22 characters, matching this literal.
    /// </summary>
    string hair = "1111100000000000000000";

    /// <summary>
    /// Fills every flag string and the static counter from PlayerPrefs, falling back to a literal
    /// default for each key that is absent. It runs from Awake, so all strings are set before Start
    /// indexes them. A saved string is taken as it is, without any length or character check, so
    /// its length must still cover the number of items Start creates.
    /// </summary>
    private void loadStartData()
    {
        // HasKey keeps a missing counter at an explicit 0. GetInt on a missing key would also give
        // 0, so both paths yield the same result here.
        if (PlayerPrefs.HasKey("numOfOpenClothes"))
        {
            numOfOpenClothes = PlayerPrefs.GetInt("numOfOpenClothes");
        }
        else
        {
            numOfOpenClothes = 0;
        }

        // Each group follows the same pattern: if the key exists, the saved string wins. The key
        // names here must stay identical to the ones saveStartData writes, or a save would never
        // be read back.
        if (PlayerPrefs.HasKey("dom_clothes"))
        {
            dom_clothes = PlayerPrefs.GetString("dom_clothes");

        }
        else
        {
            // The field initializer is overwritten on both branches, so this literal is the value
            // a first run, with no saved data, actually uses. If items are added to or removed
            // from the dom lists in Start, this default has to change length with them.
            dom_clothes = "1111000011110000000111100001111000001111000000";
        }

        // Zima flags are read the same way. The default below must keep its 31 characters in step
        // with the zima items Start creates.
        if (PlayerPrefs.HasKey("zima_clothes"))
        {
            zima_clothes = PlayerPrefs.GetString("zima_clothes");

        }
        else
        {
            zima_clothes = "1111000001110000111100000000000";
        }

        // Rock_zal flags are read the same way. The default below must keep its 33 characters in
        // step with the rock_zal items.
        if (PlayerPrefs.HasKey("rock_zal_clothes"))
        {
            rock_zal_clothes = PlayerPrefs.GetString("rock_zal_clothes");

        }
        else
        {
            rock_zal_clothes = "111100000001111000011110000011110";
        }


        // Kladovka flags are read the same way. The default below must keep its 54 characters in
        // step with the kladovka items, toys included.
        if (PlayerPrefs.HasKey("kladovka_clothes"))
        {
            kladovka_clothes = PlayerPrefs.GetString("kladovka_clothes");

        }
        else
        {
            kladovka_clothes = "111100000001111000000011110000000011110000001111000000";
        }

        // Office flags are read the same way. The default below must keep its 48 characters in
        // step with the office items, bags included.
        if (PlayerPrefs.HasKey("office_clothes"))
        {
            office_clothes = PlayerPrefs.GetString("office_clothes");

        }
        else
        {
            office_clothes = "111100011110000000011110000001111000001111000000";
        }
        // The key has no _clothes suffix, and saveStartData writes to this same key, so the pair
        // stays consistent.
        if (PlayerPrefs.HasKey("konference_zal"))
        {
            konference_zal = PlayerPrefs.GetString("konference_zal");

        }
        else
        {
            konference_zal = "1111000111100000001111000111100011110000000";
        }
    
        // Hair flags are read the same way. The default below must keep its 22 characters in step
        // with the 22 hair entries.
        if (PlayerPrefs.HasKey("hair"))
        {
            hair = PlayerPrefs.GetString("hair");

        }
        else
        {
            hair = "1111100000000000000000";
        }
    }

    /// <summary>
    /// Writes the counter and seven flag strings, then flushes PlayerPrefs. Each string is rebuilt
    /// from the live items, so any lock change made through the item objects is what gets stored.
    /// It indexes md_girls_scenes[2] through [7], which only exist once Start has run. Called
    /// before that, the indexer throws KeyNotFoundException and nothing after it is written.
    /// </summary>
    public void saveStartData()
    {
        PlayerPrefs.SetInt("numOfOpenClothes", numOfOpenClothes);
        // Key 2 holds the same dictionary object as md_dom_sprites, because Start stores the
        // reference. The string built here therefore follows dom's items in key order 1 to 5, the
        // same order in which Start consumed dom_clothes.
        PlayerPrefs.SetString("dom_clothes", this.getStringForSave(md_girls_scenes[2]));
        PlayerPrefs.SetString("zima_clothes", this.getStringForSave(md_girls_scenes[3]));
        PlayerPrefs.SetString("rock_zal_clothes", this.getStringForSave(md_girls_scenes[4]));
        PlayerPrefs.SetString("kladovka_clothes", this.getStringForSave(md_girls_scenes[5]));
        PlayerPrefs.SetString("office_clothes", this.getStringForSave(md_girls_scenes[6]));
        // Key 7 is konferenc_zal. It is written to the suffix-less key that loadStartData reads.
        PlayerPrefs.SetString("konference_zal", this.getStringForSave(md_girls_scenes[7]));
        // The hair list uses the list overload of getStringForSave, so the characters follow
        // ml_hair's order, ids 0 to 21, the same order in which Start consumed the hair string.
        PlayerPrefs.SetString("hair", this.getStringForSave(ml_hair));
        // Writes the preferences to disk immediately instead of leaving them to be written when
        // the application quits, so the values survive even if the process ends without a normal
        // quit.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Appends getIsLocked() of each hair entry in list order. An empty list yields an empty
    /// string. The result only lines up on reload if each call contributes exactly one character.
    /// </summary>
    string getStringForSave(List<DataFor_Hair> pre_list)
    {
        string back = string.Empty;
        for (int i = 0; i < pre_list.Count; i++)
        {
            // String concatenation turns whatever getIsLocked returns into text. Each append
            // builds a new string, which costs little for 22 entries.
            back += pre_list[i].getIsLocked();
        }
        return back;
    }

    /// <summary>
    /// Flattens one group into a single flag string. Keys are visited in ascending numeric order, 0
    /// to 14, whatever order the dictionary was filled in, and each list is visited in its stored
    /// order. Absent keys are skipped, so gaps do not shift later characters. For office, keys 1,
    /// 2, 3, 4 and 6 give 7 + 12 + 10 + 9 + 10 = 48 characters, in the same order in which Start
    /// read office_clothes.
    /// </summary>
    string getStringForSave( Dictionary<int, List<DataFor_Item>> dict)
    {
        string back = string.Empty;
        // The fixed bound of 15 means only keys 0 to 14 are saved. An item stored under a negative
        // key or a key of 15 or more would be left out, and every later load would then be shorter
        // than the items Start reads.
        for (int i = 0; i < 15; i++)
        {
            // Without this check, indexing a missing key such as office's 5 would throw
            // KeyNotFoundException.
            if (dict.ContainsKey(i))
            {
                List<DataFor_Item> mini_list = dict[i];
                for (int dd = 0; dd < mini_list.Count; dd++)
                {
                    // Each item contributes its current state, so the saved character reflects any
                    // unlock made after Start.
                    back += mini_list[dd].getIsLocked();
                }
            }
        }
        return back;
    }

    /// <summary>
    /// Maps a scene number to that scene's category dictionary. Start fills keys 2 to 7 after all
    /// six groups are built, and saveStartData reads exactly these keys. The values are references
    /// to the six dictionaries below, so an item reached through either path is the same object.
    /// </summary>
    public Dictionary<int, Dictionary<int, List<DataFor_Item>>> md_girls_scenes = new Dictionary<int, Dictionary<int, List<DataFor_Item>>>();
    /// <summary>
    /// Maps a category number to its items in cupboard order. Judging by the paths Start gives, the
    /// numbers are used the same way in every group: 1 earrings_necklaces, 2 shoes, 3 down, 4 up, 5
    /// dress, 6 toys or bag. Dom uses keys 1 to 5.
    /// </summary>
    public Dictionary<int, List<DataFor_Item>> md_dom_sprites = new Dictionary<int, List<DataFor_Item>>();
    /// <summary>
    /// Zima uses keys 2 to 4 only.
    /// </summary>
    public Dictionary<int, List<DataFor_Item>> md_zima_sprites = new Dictionary<int, List<DataFor_Item>>();
    public Dictionary<int, List<DataFor_Item>> md_rock_zal_sprites = new Dictionary<int, List<DataFor_Item>>();
    /// <summary>
    /// Kladovka uses keys 2 to 6, with toys under 6.
    /// </summary>
    public Dictionary<int, List<DataFor_Item>> md_kladovka_sprites = new Dictionary<int, List<DataFor_Item>>();
    /// <summary>
    /// Office uses keys 1, 2, 3, 4 and 6, with bags under 6 and no key 5.
    /// </summary>
    public Dictionary<int, List<DataFor_Item>> md_office_sprites = new Dictionary<int, List<DataFor_Item>>();
    public Dictionary<int, List<DataFor_Item>> md_konferenc_zal_sprites = new Dictionary<int, List<DataFor_Item>>();
    /// <summary>
    /// Hair styles are kept in one flat list rather than a category dictionary. The list index
    /// equals the id each DataFor_Hair is built with.
    /// </summary>
    public List<DataFor_Hair> ml_hair = new List<DataFor_Hair>();
    void Awake()
    {
        // Loads in Awake so that the character reads in Start, and every other Awake that reads
        // numOfOpenClothes, see saved values rather than only defaults.
        loadStartData();
    }

    // Start is called before the first frame update
    void Start()
    {
        // This is the running index into the current group's flag string. It carries on across
        // that group's categories and is reset to 0 only when a new group begins, so the order of
        // the Add calls fixes which character each item receives.
        int i = 0;

        // Assigning by key creates or replaces the list, so if Start were run a second time it
        // would rebuild these lists rather than append to them. DataFor_Item gets a path string,
        // the on-body position, the cupboard position, and a one-character flag built from the
        // char by "" + char.
        md_dom_sprites[1] = new List<DataFor_Item>();
        // This item consumes dom_clothes[0], and i becomes 1. Its cupboard x works out to
        // -0.1678458 - 0.07 = -0.2378458, at z d_cupboard -0.4, while its on-body z is d_e_n -0.7.
        md_dom_sprites[1].Add(new DataFor_Item("0_DOM/earrings_necklaces/0", getV3(-0.0696367f, 0.4533586f, d_e_n), getV3(-0.1678458f - delta, -0.2058238f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[1].Add(new DataFor_Item("0_DOM/earrings_necklaces/1", getV3(-0.07615775f, 0.4337935f, d_e_n), getV3(0.2748643f - delta, -0.4206052f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[1].Add(new DataFor_Item("0_DOM/earrings_necklaces/2", getV3(-0.06963587f, 0.4446635f, d_e_n), getV3(-0.1419047f - delta, -0.7127875f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[1].Add(new DataFor_Item("0_DOM/earrings_necklaces/3", getV3(-0.06528789f, 0.4381416f, d_e_n), getV3(0.2855846f - delta, -0.9389523f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[1].Add(new DataFor_Item("0_DOM/earrings_necklaces/4", getV3(-0.06528789f, 0.4685767f, d_e_n), getV3(-0.1283154f - delta, -1.18586f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[1].Add(new DataFor_Item("0_DOM/earrings_necklaces/5", getV3(-0.06963581f, 0.4055322f, d_e_n), getV3(0.2758614f - delta, -1.48249f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[1].Add(new DataFor_Item("0_DOM/earrings_necklaces/6", getV3(-0.07398373f, 0.4468373f, d_e_n), getV3(-0.122883f - delta, -1.722236f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[1].Add(new DataFor_Item("0_DOM/earrings_necklaces/7", getV3(-0.06746167f, 0.4620554f, d_e_n), getV3(0.2687216f - delta, -1.964843f, d_cupboard), "" + dom_clothes[i++]));


        // Shoes continue the same index: after 8 earrings, the first shoe reads dom_clothes[8].
        md_dom_sprites[2] = new List<DataFor_Item>();
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/0", getV3(-0.02738887f, -0.7349302f, d_shoes), getV3(-0.06174821f - delta, -0.1926623f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/1", getV3(-0.02061683f, -0.7484741f, d_shoes), getV3(0.1662883f - delta, -0.5060226f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/2", getV3(-0.02197319f, -0.7281585f, d_shoes), getV3(-0.06560212f - delta, -0.8617517f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/3", getV3(-0.0192641f, -0.7186778f, d_shoes), getV3(0.1722056f - delta, -1.208613f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/4", getV3(-0.02739066f, -0.7295129f, d_shoes), getV3(-0.03979212f - delta, -1.567712f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/5", getV3(-0.02062005f, -0.7633724f, d_shoes), getV3(0.16972f - delta, -1.884629f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/6", getV3(-0.02061987f, -0.7268041f, d_shoes), getV3(-0.03018624f - delta, -2.181239f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/7", getV3(-0.02197433f, -0.7227409f, d_shoes), getV3(0.1595821f - delta, -2.486978f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/8", getV3(-0.02468693f, -0.7329079f, d_shoes), getV3(-0.0335772f - delta, -2.833475f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/9", getV3(-0.0286774f, -0.7434695f, d_shoes), getV3(0.16311f - delta, -3.212989f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[2].Add(new DataFor_Item("0_DOM/shoes/10", getV3(-0.02427435f, -0.7360956f, d_shoes), getV3(-0.005038261f - delta, -3.576697f, d_cupboard), "" + dom_clothes[i++]));


        // The down items start at dom_clothes[19], after 8 earrings and 11 shoes.
        md_dom_sprites[3] = new List<DataFor_Item>();
        md_dom_sprites[3].Add(new DataFor_Item("0_DOM/down/0", getV3(-0.007813275f, -0.1347791f, d_down), getV3(-0.05714691f - delta, -0.2618411f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[3].Add(new DataFor_Item("0_DOM/down/1", getV3(-0.01758003f, -0.06055239f, d_down), getV3(0.2231826f - delta, -0.6519357f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[3].Add(new DataFor_Item("0_DOM/down/2", getV3(-0.007813156f, -0.03125238f, d_down), getV3(-0.1021469f - delta, -0.9212674f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[3].Add(new DataFor_Item("0_DOM/down/3", getV3(-0.04297322f, -0.1230591f, d_down), getV3(0.199425f - delta, -1.295612f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[3].Add(new DataFor_Item("0_DOM/down/4", getV3(0.009766757f, -0.150406f, d_down), getV3(-0.03128511f - delta, -1.771499f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[3].Add(new DataFor_Item("0_DOM/down/5", getV3(-0.03906661f, -0.3379257f, d_down), getV3(0.2533887f - delta, -2.380854f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[3].Add(new DataFor_Item("0_DOM/down/6", getV3(-0.0297541f, -0.2712886f, d_down), getV3(-0.1447734f - delta, -2.762626f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[3].Add(new DataFor_Item("0_DOM/down/7", getV3(-0.02989811f, -0.3006416f, d_down), getV3(0.2409583f - delta, -3.234439f, d_cupboard), "" + dom_clothes[i++]));


        // The up items start at dom_clothes[27].
        md_dom_sprites[4] = new List<DataFor_Item>();
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/0", getV3(-0.01662636f, 0.2244551f, d_up), getV3(0.2826632f - delta, -0.3951358f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/1", getV3(-0.01939744f, 0.2771051f, d_up), getV3(-0.1639507f - delta, -0.1969633f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/2", getV3(-0.04710835f, 0.2299971f, d_up), getV3(-0.1687875f - delta, -0.5340838f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/3", getV3(-0.04987937f, 0.2133708f, d_up), getV3(0.2766986f - delta, -0.9212421f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/4", getV3(-0.05542147f, 0.1884313f, d_up), getV3(-0.1652108f - delta, -0.9788746f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/5", getV3(-0.03048199f, 0.218913f, d_up), getV3(0.3153606f - delta, -1.460137f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/6", getV3(-0.06096321f, 0.2355394f, d_up), getV3(-0.1343232f - delta, -1.509721f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/7", getV3(-0.02387851f, 0.1776292f, d_up), getV3(0.09381461f - delta, -2.046436f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[4].Add(new DataFor_Item("0_DOM/up/8", getV3(-0.04695129f, 0.1497956f, d_up), getV3(0.09248322f - delta, -2.517742f, d_cupboard), "" + dom_clothes[i++]));


        // The dress items start at dom_clothes[36]. The tenth dress reads index 45 and leaves i at
        // 46, the exact length of the default string.
        md_dom_sprites[5] = new List<DataFor_Item>();
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/0", getV3(-0.044779f, 0.114435f, d_dress), getV3(-0.1478899f - delta, -0.2930329f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/1", getV3(-0.05721754f, 0.08209472f, d_dress), getV3(0.3013777f - delta, -0.3755627f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/2", getV3(-0.0522424f, 0.115f, d_dress), getV3(-0.1557386f - delta, -0.8938386f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/3", getV3(-0.004975855f, 0.008028209f, d_dress), getV3(0.3395367f - delta, -1.042907f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/4", getV3(-0.03482848f, 0.02497549f, d_dress), getV3(-0.1429341f - delta, -1.560907f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/5", getV3(-0.00551188f, 0.1099754f, d_dress), getV3(0.3300294f - delta, -1.65526f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/6", getV3(-0.0005372167f, -0.01689815f, d_dress), getV3(-0.1171674f - delta, -2.356563f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/7", getV3(-0.01733285f, 0.03033253f, d_dress), getV3(0.3217248f - delta, -2.368052f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/8", getV3(-0.03466636f, 0.03899865f, d_dress), getV3(-0.1505038f - delta, -3.154274f, d_cupboard), "" + dom_clothes[i++]));
        md_dom_sprites[5].Add(new DataFor_Item("0_DOM/dress/9", getV3(-0.04766554f, 0.1191631f, d_dress), getV3(0.3106177f - delta, -3.115836f, d_cupboard), "" + dom_clothes[i++]));


        // A new group begins here, so the index restarts at the first character of zima_clothes.
        // Zima starts at key 2, since it has no earrings list.
        i = 0;
        md_zima_sprites[2] = new List<DataFor_Item>();
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/0", getV3(-0.025f, -0.5954955f, d_shoes), getV3(-0.05701184f - delta, -0.3152125f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/1", getV3(-0.02f, -0.5954955f, d_shoes), getV3(0.157514f - delta, -0.9548505f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/2", getV3(-0.02980685f, -0.6187865f, d_shoes), getV3(-0.05870467f - delta, -1.649243f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/3", getV3(-0.0285818f, -0.7291131f, d_shoes), getV3(0.1279853f - delta, -2.166503f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/4", getV3(-0.01754946f, -0.7499526f, d_shoes), getV3(-0.04733068f - delta, -2.569331f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/5", getV3(-0.02377367f, -0.6727245f, d_shoes), getV3(0.1246033f - delta, -2.987997f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/6", getV3(-0.02377307f, -0.7291132f, d_shoes), getV3(-0.03174353f - delta, -3.481276f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/7", getV3(-0.034f, -0.76f, d_shoes), getV3(0.100725f - delta, -3.890593f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[2].Add(new DataFor_Item("1_ZIMA/shoes/8", getV3(-0.03059584f, -0.7521483f, d_shoes), getV3(-0.03553331f - delta, -4.300276f, d_cupboard), "" + zima_clothes[i++]));


        // The down items start at zima_clothes[9], after 9 shoes.
        md_zima_sprites[3] = new List<DataFor_Item>();
        md_zima_sprites[3].Add(new DataFor_Item("1_ZIMA/down/0", getV3(-0.03172588f, -0.3043177f, d_down), getV3(-0.1719816f - delta, -0.4125717f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[3].Add(new DataFor_Item("1_ZIMA/down/1", getV3(-0.033f, -0.3043177f, d_down), getV3(0.2460523f - delta, -0.6650811f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[3].Add(new DataFor_Item("1_ZIMA/down/2", getV3(-0.03f, -0.3043177f, d_down), getV3(-0.1906248f - delta, -1.232875f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[3].Add(new DataFor_Item("1_ZIMA/down/3", getV3(-0.03804928f, -0.2909017f, d_down), getV3(0.2369677f - delta, -1.51874f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[3].Add(new DataFor_Item("1_ZIMA/down/4", getV3(0.007565081f, -0.1325936f, d_down), getV3(-0.1771438f - delta, -1.880682f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[3].Add(new DataFor_Item("1_ZIMA/down/5", getV3(-0.01842195f, -0.200387f, d_down), getV3(0.2436333f - delta, -2.253385f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[3].Add(new DataFor_Item("1_ZIMA/down/6", getV3(-0.02334899f, -0.3082424f, d_down), getV3(-0.1728749f - delta, -2.559491f, d_cupboard), "" + zima_clothes[i++]));


        // The up items start at zima_clothes[16]. Their cupboard slots stay near one x value and
        // step down in y to about -11.37, so this list reaches further down than any other here.
        // The 15th item reads index 30 and leaves i at 31.
        md_zima_sprites[4] = new List<DataFor_Item>();
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/0", getV3(-0.02709049f, 0.1828605f, d_up), getV3(0.05710107f - delta, -0.3506928f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/1", getV3(-0.02424151f, 0.0518048f, d_up), getV3(0.05535972f - delta, -1.093927f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/2", getV3(-0.03563803f, 0.2013797f, d_up), getV3(0.05509216f - delta, -1.860383f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/3", getV3(-0.01427001f, 0.1030878f, d_up), getV3(0.08829886f - delta, -2.572111f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/4", getV3(-0.004f, 0.02616347f, d_up), getV3(0.1076258f - delta, -3.482519f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/5", getV3(-0.024f, 0.1785874f, d_up), getV3(0.07379228f - delta, -4.291245f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/6", getV3(-0.03397173f, 0.1671913f, d_up), getV3(0.07442206f - delta, -4.890634f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/7", getV3(-0.024f, 0.175f, d_up), getV3(0.07758641f - delta, -5.604901f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/8", getV3(-0.0154525f, 0.0638876f, d_up), getV3(0.0758484f - delta, -6.451827f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/9", getV3(-0.04130465f, 0.230311f, d_up), getV3(0.05089825f - delta, -7.190822f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/10", getV3(-0.02635771f, 0.1236783f, d_up), getV3(0.07104206f - delta, -7.872773f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/11", getV3(-0.0005714893f, 0.1839178f, d_up), getV3(0.09078538f - delta, -8.631866f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/12", getV3(-0.02040207f, 0.01190126f, d_up), getV3(0.0774467f - delta, -9.478498f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/13", getV3(-0.02027506f, 0.06285286f, d_up), getV3(0.07753062f - delta, -10.42654f, d_cupboard), "" + zima_clothes[i++]));
        md_zima_sprites[4].Add(new DataFor_Item("1_ZIMA/up/14", getV3(-0.01700145f, 0.04080462f, d_up), getV3(0.07952034f - delta, -11.36818f, d_cupboard), "" + zima_clothes[i++]));


        // The index restarts for rock_zal, whose items run from key 2 to key 5.
        i = 0;
        md_rock_zal_sprites[2] = new List<DataFor_Item>();
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/0", getV3(-0.03988349f, -0.7448699f, d_shoes), getV3(-0.03456515f - delta, -0.2173262f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/1", getV3(-0.02682263f, -0.7448699f, d_shoes), getV3(0.1408466f - delta, -0.5714954f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/2", getV3(-0.02246922f, -0.7122192f, d_shoes), getV3(-0.0811401f - delta, -0.9233825f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/3", getV3(-0.01920444f, -0.6316825f, d_shoes), getV3(0.1188453f - delta, -1.386201f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/4", getV3(-0.03770649f, -0.7470475f, d_shoes), getV3(-0.07379627f - delta, -1.901833f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/5", getV3(-0.02573436f, -0.7318105f, d_shoes), getV3(0.09127074f - delta, -2.324024f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/6", getV3(-0.0246461f, -0.7492241f, d_shoes), getV3(-0.07037467f - delta, -2.710291f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/7", getV3(-0.03226453f, -0.7263687f, d_shoes), getV3(0.09335029f - delta, -3.096465f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/8", getV3(-0.02847701f, -0.7497059f, d_shoes), getV3(-0.06145561f - delta, -3.523086f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/9", getV3(-0.02581382f, -0.7486078f, d_shoes), getV3(0.08950764f - delta, -3.928356f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[2].Add(new DataFor_Item("2_ROCK_ZAL/shoes/10", getV3(-0.03599995f, -0.7308847f, d_shoes), getV3(-0.06220728f - delta, -4.334083f, d_cupboard), "" + rock_zal_clothes[i++]));


        // The down items start at rock_zal_clothes[11].
        md_rock_zal_sprites[3] = new List<DataFor_Item>();
        md_rock_zal_sprites[3].Add(new DataFor_Item("2_ROCK_ZAL/down/0", getV3(-0.01973796f, -0.1738761f, d_down), getV3(0.07417804f - delta, -0.2996172f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[3].Add(new DataFor_Item("2_ROCK_ZAL/down/1", getV3(-0.004781544f, -0.02580793f, d_down), getV3(-0.180819f - delta, -0.7176061f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[3].Add(new DataFor_Item("2_ROCK_ZAL/down/2", getV3(-0.006276071f, -0.08486924f, d_down), getV3(0.2567536f - delta, -0.9055331f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[3].Add(new DataFor_Item("2_ROCK_ZAL/down/3", getV3(0.005688131f, -0.1125548f, d_down), getV3(-0.1589159f - delta, -1.212991f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[3].Add(new DataFor_Item("2_ROCK_ZAL/down/4", getV3(-0.009268224f, -0.01683395f, d_down), getV3(0.2558168f - delta, -1.464957f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[3].Add(new DataFor_Item("2_ROCK_ZAL/down/5", getV3(-0.009268224f, -0.01683395f, d_down), getV3(-0.1643533f - delta, -1.742226f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[3].Add(new DataFor_Item("2_ROCK_ZAL/down/6", getV3(-0.006276906f, 0.007096209f, d_down), getV3(0.2595189f - delta, -1.900712f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[3].Add(new DataFor_Item("2_ROCK_ZAL/down/7", getV3(-0.03170335f, -0.2695968f, d_down), getV3(-0.1694012f - delta, -2.325118f, d_cupboard), "" + rock_zal_clothes[i++]));


        // The up items start at rock_zal_clothes[19].
        md_rock_zal_sprites[4] = new List<DataFor_Item>();
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/0", getV3(-0.01598734f, 0.216302f, d_up), getV3(-0.1882021f - delta, -0.1714453f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/1", getV3(-0.058f, 0.2990427f, d_up), getV3(0.2522056f - delta, -0.3564252f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/2", getV3(-0.0128687f, 0.2208151f, d_up), getV3(-0.1883449f - delta, -0.6480987f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/3", getV3(-0.02490395f, 0.1771882f, d_up), getV3(0.3126143f - delta, -0.921858f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/4", getV3(-0.01738203f, 0.2659466f, d_up), getV3(-0.182586f - delta, -1.197576f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/5", getV3(-0.02189493f, 0.214798f, d_up), getV3(0.08107817f - delta, -1.687688f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/6", getV3(-0.03531557f, 0.2247337f, d_up), getV3(0.07984769f - delta, -2.195349f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/7", getV3(-0.0216195f, 0.1945746f, d_up), getV3(0.1035739f - delta, -2.747454f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[4].Add(new DataFor_Item("2_ROCK_ZAL/up/8", getV3(-0.02728939f, 0.1878134f, d_up), getV3(0.1017825f - delta, -3.319211f, d_cupboard), "" + rock_zal_clothes[i++]));


        // The dress items start at rock_zal_clothes[28]. The fifth reads index 32 and leaves i at
        // 33.
        md_rock_zal_sprites[5] = new List<DataFor_Item>();
        md_rock_zal_sprites[5].Add(new DataFor_Item("2_ROCK_ZAL/dress/0", getV3(-0.011f, 0.144f, d_dress), getV3(-0.07927161f - delta, -0.2892743f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[5].Add(new DataFor_Item("2_ROCK_ZAL/dress/1", getV3(-0.004f, 0.0535052f, d_dress), getV3(0.2720168f - delta, -0.7928209f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[5].Add(new DataFor_Item("2_ROCK_ZAL/dress/2", getV3(0.0007627606f, 0.1082784f, d_dress), getV3(-0.134739f - delta, -0.9699546f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[5].Add(new DataFor_Item("2_ROCK_ZAL/dress/3", getV3(-0.004000068f, 0.1392371f, d_dress), getV3(0.3024434f - delta, -1.451798f, d_cupboard), "" + rock_zal_clothes[i++]));
        md_rock_zal_sprites[5].Add(new DataFor_Item("2_ROCK_ZAL/dress/4", getV3(-0.04645193f, 0.1241613f, d_dress), getV3(-0.1454495f - delta, -1.683859f, d_cupboard), "" + rock_zal_clothes[i++]));


        // The index restarts for kladovka, the largest group here, with 54 items over keys 2 to 6.
        i = 0;
        md_kladovka_sprites[2] = new List<DataFor_Item>();
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/0", getV3(-0.01888102f, -0.7232742f, d_shoes), getV3(-0.05321032f - delta, -0.1763328f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/1", getV3(-0.023f, -0.7247266f, d_shoes), getV3(0.1389791f - delta, -0.5277796f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/2", getV3(-0.02735746f, -0.7421549f, d_shoes), getV3(-0.08399934f - delta, -0.8885878f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/3", getV3(-0.02546328f, -0.7310655f, d_shoes), getV3(0.1198522f - delta, -1.211378f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/4", getV3(-0.03513992f, -0.7685651f, d_shoes), getV3(-0.07516688f - delta, -1.591296f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/5", getV3(-0.025f, -0.7467915f, d_shoes), getV3(0.07833821f - delta, -1.988796f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/6", getV3(-0.02873439f, -0.7368333f, d_shoes), getV3(-0.06277132f - delta, -2.419676f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/7", getV3(-0.02500004f, -0.71f, d_shoes), getV3(0.06978816f - delta, -2.833459f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/8", getV3(-0.02877498f, -0.7409545f, d_shoes), getV3(-0.04765737f - delta, -3.232772f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/9", getV3(-0.02424502f, -0.7386895f, d_shoes), getV3(0.07100946f - delta, -3.625865f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[2].Add(new DataFor_Item("3_KLADOVKA/shoes/10", getV3(-0.02970427f, -0.729713f, d_shoes), getV3(-0.04989731f - delta, -4.038923f, d_cupboard), "" + kladovka_clothes[i++]));


        // The down items start at kladovka_clothes[11].
        md_kladovka_sprites[3] = new List<DataFor_Item>();
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/0", getV3(-0.0252344f, -0.2402925f, d_down), getV3(-0.1829109f - delta, -0.3562141f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/1", getV3(-0.03721493f, -0.3081822f, d_down), getV3(0.2642676f - delta, -0.6746324f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/2", getV3(-0.029f, -0.305f, d_down), getV3(-0.1782489f - delta, -1.187169f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/3", getV3(-0.0322091f, -0.2905589f, d_down), getV3(0.2549333f - delta, -1.574127f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/4", getV3(0.006300271f, -0.1605906f, d_down), getV3(0.09242404f - delta, -2.225717f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/5", getV3(0.03518218f, -0.06431791f, d_down), getV3(-0.09113312f - delta, -2.681485f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/6", getV3(0.004695833f, -0.05629521f, d_down), getV3(0.2435853f - delta, -2.991826f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/7", getV3(-0.01937199f, -0.08196795f, d_down), getV3(-0.1486024f - delta, -3.381402f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/8", getV3(-0.009744585f, -0.2520498f, d_down), getV3(0.09071982f - delta, -3.950814f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/9", getV3(-0.0001172423f, -0.08999081f, d_down), getV3(0.07975459f - delta, -4.543665f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[3].Add(new DataFor_Item("3_KLADOVKA/down/10", getV3(-0.034352f, -0.3042599f, d_down), getV3(0.0483973f - delta, -5.187907f, d_cupboard), "" + kladovka_clothes[i++]));


        // The up items start at kladovka_clothes[22].
        md_kladovka_sprites[4] = new List<DataFor_Item>();
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/0", getV3(-0.01655763f, 0.1533552f, d_up), getV3(0.07958502f - delta, -0.3254905f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/1", getV3(-0.047f, 0.2778283f, d_up), getV3(0.2777488f - delta, -0.7929429f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/2", getV3(-0.05283487f, 0.2078126f, d_up), getV3(-0.1424673f - delta, -1.115159f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/3", getV3(-0.008102119f, 0.1844739f, d_up), getV3(0.2854586f - delta, -1.461928f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/4", getV3(-0.06255889f, 0.2447656f, d_up), getV3(-0.1521688f - delta, -1.774461f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/5", getV3(-0.05866903f, 0.1825291f, d_up), getV3(0.1110634f - delta, -2.258214f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/6", getV3(-0.02366114f, 0.1961436f, d_up), getV3(0.1114181f - delta, -2.78466f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/7", getV3(-0.03922033f, 0.1319622f, d_up), getV3(0.1087725f - delta, -3.304788f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/8", getV3(-0.018f, 0.1961437f, d_up), getV3(0.1097868f - delta, -3.822178f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/9", getV3(-0.01928288f, 0.1885425f, d_up), getV3(0.09368581f - delta, -4.412863f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/10", getV3(-0.02142531f, 0.1735448f, d_up), getV3(0.08208382f - delta, -5.061193f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[4].Add(new DataFor_Item("3_KLADOVKA/up/11", getV3(-0.02998418f, 0.2698573f, d_up), getV3(0.08214331f - delta, -5.578684f, d_cupboard), "" + kladovka_clothes[i++]));


        // The dress items start at kladovka_clothes[34].
        md_kladovka_sprites[5] = new List<DataFor_Item>();
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/0", getV3(-0.006831229f, 0.08424972f, d_dress), getV3(0.1000272f - delta, -0.3725833f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/1", getV3(-0.01821655f, -0.0227706f, d_dress), getV3(-0.1993945f - delta, -1.128672f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/2", getV3(-0.004554212f, 0.08652639f, d_dress), getV3(0.2645616f - delta, -1.035793f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/3", getV3(-0.004554212f, 0.08197237f, d_dress), getV3(0.2830606f - delta, -1.831017f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/4", getV3(-1.788139e-07f, 0.1388981f, d_dress), getV3(-0.1656966f - delta, -1.867854f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/5", getV3(-0.02504724f, 0.09108055f, d_dress), getV3(0.2800635f - delta, -2.508778f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/6", getV3(-0.04326349f, 0.1184049f, d_dress), getV3(-0.1799436f - delta, -2.511577f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/7", getV3(-1.788139e-07f, 0.08880343f, d_dress), getV3(0.07712311f - delta, -3.164608f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/8", getV3(-0.01690727f, 0.1085478f, d_dress), getV3(0.05857974f - delta, -3.809328f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[5].Add(new DataFor_Item("3_KLADOVKA/dress/9", getV3(0.02044457f, -0.1005184f, d_dress), getV3(0.06606632f - delta, -4.590667f, d_cupboard), "" + kladovka_clothes[i++]));


        // The toys use key 6 and the d_toys_bags depth. Their on-body x is about +0.26 to +0.31,
        // to the right of the other categories' x values, which lie close to zero. They start at
        // kladovka_clothes[44], and the last toy leaves i at 54.
        md_kladovka_sprites[6] = new List<DataFor_Item>();
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/0", getV3(0.2803524f, -0.1940908f, d_toys_bags), getV3(-0.1351126f - delta, -0.3501661f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/1", getV3(0.2583805f, -0.1025267f, d_toys_bags), getV3(0.3084784f - delta, -0.5995068f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/2", getV3(0.2803527f, -0.1561383f, d_toys_bags), getV3(-0.1487088f - delta, -1.014798f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/3", getV3(0.3040823f, -0.2167808f, d_toys_bags), getV3(0.3067433f - delta, -1.337409f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/4", getV3(0.2742005f, -0.1174678f, d_toys_bags), getV3(-0.1440029f - delta, -1.667476f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/5", getV3(0.2900197f, -0.1956881f, d_toys_bags), getV3(0.09602195f - delta, -2.330973f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/6", getV3(0.2641063f, -0.1678552f, d_toys_bags), getV3(-0.1603546f - delta, -3.002934f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/7", getV3(0.3072953f, -0.176493f, d_toys_bags), getV3(0.2818524f - delta, -3.178825f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/8", getV3(0.3082551f, -0.1169882f, d_toys_bags), getV3(-0.1431574f - delta, -3.667195f, d_cupboard), "" + kladovka_clothes[i++]));
        md_kladovka_sprites[6].Add(new DataFor_Item("3_KLADOVKA/toys/9", getV3(0.2765831f, -0.168815f, d_toys_bags), getV3(0.2719281f - delta, -3.870902f, d_cupboard), "" + kladovka_clothes[i++]));

        // The index restarts for office, which begins at key 1 with earrings.
        i = 0;
        md_office_sprites[1] = new List<DataFor_Item>();
        md_office_sprites[1].Add(new DataFor_Item("4_OFFICE/earrings_necklaces/0", getV3(-0.05419999f, 0.4432354f, d_e_n), getV3(-0.1856126f - delta, -0.2303094f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[1].Add(new DataFor_Item("4_OFFICE/earrings_necklaces/1", getV3(-0.07106215f, 0.3998754f, d_e_n), getV3(0.2646657f - delta, -0.3988053f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[1].Add(new DataFor_Item("4_OFFICE/earrings_necklaces/2", getV3(-0.07106215f, 0.3998754f, d_e_n), getV3(-0.1690169f - delta, -0.7064747f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[1].Add(new DataFor_Item("4_OFFICE/earrings_necklaces/3", getV3(-0.06744874f, 0.4336001f, d_e_n), getV3(0.2759134f - delta, -0.9416779f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[1].Add(new DataFor_Item("4_OFFICE/earrings_necklaces/4", getV3(-0.06503981f, 0.445644f, d_e_n), getV3(-0.167069f - delta, -1.224627f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[1].Add(new DataFor_Item("4_OFFICE/earrings_necklaces/5", getV3(-0.06022203f, 0.4540752f, d_e_n), getV3(0.2680774f - delta, -1.498026f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[1].Add(new DataFor_Item("4_OFFICE/earrings_necklaces/6", getV3(-0.06142646f, 0.4131241f, d_e_n), getV3(-0.1353927f - delta, -1.75514f, d_cupboard), "" + office_clothes[i++]));



        // The shoes start at office_clothes[7].
        md_office_sprites[2] = new List<DataFor_Item>();
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/0", getV3(-0.02639091f, -0.7389202f, d_shoes), getV3(-0.05950069f - delta, -0.1873386f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/1", getV3(-0.01583523f, -0.6861401f, d_shoes), getV3(0.1857217f - delta, -0.5571972f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/2", getV3(-0.02639258f, -0.7424388f, d_shoes), getV3(-0.07772666f - delta, -0.9595757f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/3", getV3(-0.02111483f, -0.7494762f, d_shoes), getV3(0.157801f - delta, -1.304363f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/4", getV3(-0.02463377f, -0.7441982f, d_shoes), getV3(-0.06958795f - delta, -1.669814f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/5", getV3(-0.009999633f, -0.7324908f, d_shoes), getV3(0.1299414f - delta, -2.046432f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/6", getV3(-0.02170688f, -0.7383444f, d_shoes), getV3(-0.03531754f - delta, -2.416721f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/7", getV3(-0.02170712f, -0.7427346f, d_shoes), getV3(0.1463425f - delta, -2.759346f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/8", getV3(-0.02170748f, -0.7339542f, d_shoes), getV3(-0.05023521f - delta, -3.123038f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/9", getV3(-0.02024406f, -0.744198f, d_shoes), getV3(0.136012f - delta, -3.449054f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/10", getV3(-0.02872497f, -0.7526979f, d_shoes), getV3(-0.02769405f - delta, -3.81587f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[2].Add(new DataFor_Item("4_OFFICE/shoes/11", getV3(-0.03192705f, -0.753969f, d_shoes), getV3(0.1485878f - delta, -4.185123f, d_cupboard), "" + office_clothes[i++]));


        // The down items start at office_clothes[19].
        md_office_sprites[3] = new List<DataFor_Item>();
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/0", getV3(0.002837718f, -0.1708965f, d_down), getV3(0.06989431f - delta, -0.2964473f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/1", getV3(0.001083314f, -0.07086562f, d_down), getV3(-0.1913605f - delta, -0.8582875f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/2", getV3(-0.002426565f, -0.08314998f, d_down), getV3(0.2660176f - delta, -0.8672851f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/3", getV3(-0.009446442f, -0.1673866f, d_down), getV3(0.06051129f - delta, -1.395647f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/4", getV3(-0.008814156f, -0.05949585f, d_down), getV3(-0.1724864f - delta, -1.824047f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/5", getV3(-0.02118176f, -0.2516773f, d_down), getV3(0.2718379f - delta, -2.058928f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/6", getV3(0.0352568f, -0.09254895f, d_down), getV3(-0.1499819f - delta, -2.235768f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/7", getV3(0.002114713f, -0.1755597f, d_down), getV3(0.08014292f - delta, -2.792209f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/8", getV3(0.006346047f, -0.07191584f, d_down), getV3(-0.1896289f - delta, -3.386882f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[3].Add(new DataFor_Item("4_OFFICE/down/9", getV3(0.02538168f, -0.01903644f, d_down), getV3(0.2957922f - delta, -3.381581f, d_cupboard), "" + office_clothes[i++]));


        // The up items start at office_clothes[29].
        md_office_sprites[4] = new List<DataFor_Item>();
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/0", getV3(-0.05213177f, 0.2312254f, d_up), getV3(0.04381871f - delta, -0.2532198f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/1", getV3(-0.02175528f, 0.1879623f, d_up), getV3(0.06396246f - delta, -0.7945386f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/2", getV3(-0.02175528f, 0.1971673f, d_up), getV3(0.06116956f - delta, -1.369607f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/3", getV3(-0.02359623f, 0.2247819f, d_up), getV3(0.06385523f - delta, -1.897214f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/4", getV3(-0.038324f, 0.2339868f, d_up), getV3(0.06345379f - delta, -2.401297f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/5", getV3(-0.02451658f, 0.1842806f, d_up), getV3(0.1113084f - delta, -2.94928f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/6", getV3(-0.09261245f, 0.1929417f, d_up), getV3(0.07642764f - delta, -3.531823f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/7", getV3(-0.02006572f, 0.1713319f, d_up), getV3(0.107123f - delta, -4.098861f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[4].Add(new DataFor_Item("4_OFFICE/up/8", getV3(-0.01350909f, 0.1300249f, d_up), getV3(0.1088771f - delta, -4.652275f, d_cupboard), "" + office_clothes[i++]));


        // Key 5 is skipped for office, so the bags under key 6 read straight on from
        // office_clothes[38]. getStringForSave's key loop also skips 5, so the order still
        // matches. The bags' on-body x is about -0.24 to -0.32, on the opposite side from the
        // kladovka toys.
        md_office_sprites[6] = new List<DataFor_Item>();
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/0", getV3(-0.3085489f, -0.2884263f, d_toys_bags), getV3(-0.1593758f - delta, -0.4047322f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/1", getV3(-0.2904505f, -0.2213504f, d_toys_bags), getV3(0.3028582f - delta, -0.3514776f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/2", getV3(-0.2873911f, -0.152212f, d_toys_bags), getV3(0.2849794f - delta, -0.8164212f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/3", getV3(-0.3008513f, -0.1289619f, d_toys_bags), getV3(-0.1741577f - delta, -0.9747366f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/4", getV3(-0.3216532f, -0.2207387f, d_toys_bags), getV3(-0.1962363f - delta, -1.414072f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/5", getV3(-0.2690334f, -0.2109491f, d_toys_bags), getV3(0.25956f - delta, -1.314208f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/6", getV3(-0.3106385f, -0.2274688f, d_toys_bags), getV3(-0.1746514f - delta, -1.938219f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/7", getV3(-0.3100273f, -0.1913701f, d_toys_bags), getV3(0.2550486f - delta, -1.89834f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/8", getV3(-0.2388701f, 0.03739895f, d_toys_bags), getV3(-0.1882706f - delta, -2.688897f, d_cupboard), "" + office_clothes[i++]));
        md_office_sprites[6].Add(new DataFor_Item("4_OFFICE/bag/9", getV3(-0.3024947f, -0.2266425f, d_toys_bags), getV3(0.2492301f - delta, -2.504652f, d_cupboard), "" + office_clothes[i++]));


        // The index restarts for konferenc_zal, read from the konference_zal string.
        i = 0;
        md_konferenc_zal_sprites[1] = new List<DataFor_Item>();
        md_konferenc_zal_sprites[1].Add(new DataFor_Item("5_KONFERENC_ZAL/earrings_necklaces/0", getV3(-0.06081843f, 0.4001209f, d_e_n), getV3(-0.1704871f - delta, -0.2721589f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[1].Add(new DataFor_Item("5_KONFERENC_ZAL/earrings_necklaces/1", getV3(-0.07042134f, 0.4433345f, d_e_n), getV3(0.2763974f - delta, -0.4905338f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[1].Add(new DataFor_Item("5_KONFERENC_ZAL/earrings_necklaces/2", getV3(-0.06081897f, 0.4257288f, d_e_n), getV3(-0.1541705f - delta, -0.8111993f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[1].Add(new DataFor_Item("5_KONFERENC_ZAL/earrings_necklaces/3", getV3(-0.06561995f, 0.4417344f, d_e_n), getV3(0.2949745f - delta, -1.002816f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[1].Add(new DataFor_Item("5_KONFERENC_ZAL/earrings_necklaces/4", getV3(-0.07522243f, 0.4353327f, d_e_n), getV3(-0.1337282f - delta, -1.303403f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[1].Add(new DataFor_Item("5_KONFERENC_ZAL/earrings_necklaces/5", getV3(-0.06721932f, 0.4305312f, d_e_n), getV3(0.3146262f - delta, -1.514546f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[1].Add(new DataFor_Item("5_KONFERENC_ZAL/earrings_necklaces/6", getV3(-0.06721932f, 0.4417346f, d_e_n), getV3(-0.1103073f - delta, -1.77484f, d_cupboard), "" + konference_zal[i++]));


        // The shoes start at konference_zal[7].
        md_konferenc_zal_sprites[2] = new List<DataFor_Item>();
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/0", getV3(-0.02864009f, -0.7735855f, d_shoes), getV3(-0.05722088f - delta, -0.1533461f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/1", getV3(-0.003146589f, -0.752948f, d_shoes), getV3(0.1273786f - delta, -0.4587341f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/2", getV3(-0.02257031f, -0.7444503f, d_shoes), getV3(-0.07545316f - delta, -0.7783426f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/3", getV3(-0.02863944f, -0.755376f, d_shoes), getV3(0.1350212f - delta, -1.117453f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/4", getV3(-0.02499753f, -0.7408084f, d_shoes), getV3(-0.0729081f - delta, -1.459916f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/5", getV3(-0.02256966f, -0.7335246f, d_shoes), getV3(0.115684f - delta, -1.795843f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/6", getV3(-0.0201416f, -0.7371665f, d_shoes), getV3(-0.06002361f - delta, -2.129697f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/7", getV3(-0.0201416f, -0.7371665f, d_shoes), getV3(0.1190391f - delta, -2.479588f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/8", getV3(-0.02621126f, -0.755376f, d_shoes), getV3(-0.05399215f - delta, -2.835078f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/9", getV3(-0.02511263f, -0.7441232f, d_shoes), getV3(0.1196987f - delta, -3.193428f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[2].Add(new DataFor_Item("5_KONFERENC_ZAL/shoes/10", getV3(-0.03114182f, -0.749038f, d_shoes), getV3(-0.03737164f - delta, -3.565514f, d_cupboard), "" + konference_zal[i++]));


        // The down items start at konference_zal[18].
        md_konferenc_zal_sprites[3] = new List<DataFor_Item>();
        md_konferenc_zal_sprites[3].Add(new DataFor_Item("5_KONFERENC_ZAL/down/0", getV3(-0.0352f, -0.3123466f, d_down), getV3(-0.1822939f - delta, -0.4050331f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[3].Add(new DataFor_Item("5_KONFERENC_ZAL/down/1", getV3(0.01959771f, -0.1369945f, d_down), getV3(0.3347046f - delta, -0.3688291f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[3].Add(new DataFor_Item("5_KONFERENC_ZAL/down/2", getV3(-0.005974948f, -0.1077692f, d_down), getV3(0.3206677f - delta, -0.8966154f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[3].Add(new DataFor_Item("5_KONFERENC_ZAL/down/3", getV3(-0.004148364f, -0.03287923f, d_down), getV3(-0.1803308f - delta, -0.9857588f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[3].Add(new DataFor_Item("5_KONFERENC_ZAL/down/4", getV3(0.003239393f, -0.048591f, d_down), getV3(-0.1818616f - delta, -1.348174f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[3].Add(new DataFor_Item("5_KONFERENC_ZAL/down/5", getV3(-0.01295739f, -0.08746369f, d_down), getV3(0.3225645f - delta, -1.369327f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[3].Add(new DataFor_Item("5_KONFERENC_ZAL/down/6", getV3(-0.006478727f, -0.06316856f, d_down), getV3(0.06651378f - delta, -1.78881f, d_cupboard), "" + konference_zal[i++]));


        // The up items start at konference_zal[25].
        md_konferenc_zal_sprites[4] = new List<DataFor_Item>();
        md_konferenc_zal_sprites[4].Add(new DataFor_Item("5_KONFERENC_ZAL/up/0", getV3(-0.04604042f, 0.2292387f, d_up), getV3(0.2655546f - delta, -0.2413497f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[4].Add(new DataFor_Item("5_KONFERENC_ZAL/up/1", getV3(-0.01488936f, 0.1642278f, d_up), getV3(-0.1573939f - delta, -0.4681222f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[4].Add(new DataFor_Item("5_KONFERENC_ZAL/up/2", getV3(-0.05687553f, 0.2414283f, d_up), getV3(0.2810815f - delta, -0.8090408f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[4].Add(new DataFor_Item("5_KONFERENC_ZAL/up/3", getV3(-0.02843338f, 0.1330768f, d_up), getV3(0.07810754f - delta, -1.3918f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[4].Add(new DataFor_Item("5_KONFERENC_ZAL/up/4", getV3(-0.0650028f, 0.2414283f, d_up), getV3(-0.1508744f - delta, -1.969976f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[4].Add(new DataFor_Item("5_KONFERENC_ZAL/up/5", getV3(0.0607945f, 0.2159736f, d_up), getV3(0.3830774f - delta, -2.245828f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[4].Add(new DataFor_Item("5_KONFERENC_ZAL/up/6", getV3(-0.05648321f, 0.2249315f, d_up), getV3(-0.09204441f - delta, -2.603429f, d_cupboard), "" + konference_zal[i++]));


        // The dress items start at konference_zal[32]. The 11th reads index 42 and leaves i at 43.
        md_konferenc_zal_sprites[5] = new List<DataFor_Item>();
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/0", getV3(-0.01657254f, 0.06813166f, d_dress), getV3(-0.1826866f - delta, -0.3199906f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/1", getV3(-2.384186e-07f, 0.007365584f, d_dress), getV3(0.2825529f - delta, -0.5713332f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/2", getV3(-0.02209693f, -0.02209665f, d_dress), getV3(-0.1826252f - delta, -1.126258f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/3", getV3(-0.02577972f, -0.07733887f, d_dress), getV3(0.2682764f - delta, -1.488534f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/4", getV3(-0.03498667f, 0.07365547f, d_dress), getV3(-0.1643651f - delta, -1.938495f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/5", getV3(-0.007365763f, -0.09391149f, d_dress), getV3(0.2855099f - delta, -2.412443f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/6", getV3(-0.01841414f, 0.1215317f, d_dress), getV3(-0.1365142f - delta, -2.655772f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/7", getV3(-0.014f, -0.1594173f, d_dress), getV3(0.2875862f - delta, -3.32211f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/8", getV3(-0.003966153f, 0.08540879f, d_dress), getV3(-0.134392f - delta, -3.331749f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/9", getV3(-0.02243364f, 0.1082706f, d_dress), getV3(0.3260061f - delta, -4.109712f, d_cupboard), "" + konference_zal[i++]));
        md_konferenc_zal_sprites[5].Add(new DataFor_Item("5_KONFERENC_ZAL/dress/10", getV3(0.004111469f, 0.01294791f, d_dress), getV3(-0.1252553f - delta, -4.065639f, d_cupboard), "" + konference_zal[i++]));


        // These references are registered only after every group is filled. The scene numbers
        // start at 2, so scene keys 0 and 1 are never set. Code that indexes md_girls_scenes with
        // those keys would throw KeyNotFoundException.
        md_girls_scenes[2] = md_dom_sprites;    // dom
        md_girls_scenes[3] = md_zima_sprites;   // zima
        md_girls_scenes[4] = md_rock_zal_sprites;   // rock zal
        md_girls_scenes[5] = md_kladovka_sprites;   // kladovka
        md_girls_scenes[6] = md_office_sprites;     // OFFICE
        md_girls_scenes[7] = md_konferenc_zal_sprites;  // konferenc zal

        // The index restarts for hair. Each entry's id, its position in ml_hair and its flag index
        // are all the same number, so the 22 entries consume hair[0] to hair[21].
        i = 0;
        // DataFor_Hair takes an id, two head positions that differ only in z, -0.1 from getV3BHair
        // and -1.0 from getV3FHair, a cupboard slot built like the clothing slots, and a flag
        // character.
        ml_hair.Add(new DataFor_Hair(0, getV3BHair(-0.120f, 0.523f), getV3FHair(-0.035f, 0.412f),
            getV3(-0.1640542f - delta, -0.4587251f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(1, getV3BHair(-0.085f, 0.595f), getV3FHair(-0.065f, 0.680f),
            getV3(-0.163007f - delta, -1.10876f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(2, getV3BHair(-0.048f, 0.31f), getV3FHair(-0.075f, 0.406f),
            getV3(0.2862577f - delta, -0.4740672f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(3, getV3BHair(0.115f, 0.114f), getV3FHair(0.08f, 0.429f),
            getV3(0.3794727f - delta, -1.46818f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(4, getV3BHair(-0.22f, 0.46f), getV3FHair(-0.113f, 0.675f),
            getV3(-0.1708923f - delta, -1.694514f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(5, getV3BHair(-0.160f, 0.33f), getV3FHair(-0.124f, 0.635f),
            getV3(0.3070484f - delta, -2.528397f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(6, getV3BHair(-0.070f, 0.41f), getV3FHair(-0.222f, 0.432f),
            getV3(-0.1670581f - delta, -2.398442f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(7, getV3BHair(-0.050f, 0.62f), getV3FHair(-0.066f, 0.727f),
            getV3(-0.1521708f - delta, -3.078534f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(8, getV3BHair(-0.100f, 0.438f), getV3FHair(-0.060f, 0.580f),
            getV3(0.3335721f - delta, -3.445159f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(9, getV3BHair(-0.110f, 0.50f), getV3FHair(-0.155f, 0.525f),
            getV3(-0.1658695f - delta, -3.640058f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(10, getV3BHair(-0.062f, 0.60f), getV3FHair(-0.092f, 0.735f),
            getV3(0.3532297f - delta, -4.137394f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(11, getV3BHair(-0.017f, 0.24f), getV3FHair(-0.025f, 0.29f),
            getV3(-0.1374773f - delta, -4.41336f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(12, getV3BHair(-0.08691984f, 0.170f), getV3FHair(-0.090f, 0.290f),
            getV3(0.3435487f - delta, -4.939856f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(13, getV3BHair(-0.1259693f, 0.5634996f), getV3FHair(-0.1590883f, 0.4492016f),
            getV3(-0.1336936f - delta, -5.304807f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(14, getV3BHair(-0.1017491f, 0.5966265f), getV3FHair(-0.065f, 0.645f),
            getV3(0.349641f - delta, -5.704354f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(15, getV3BHair(0.010f, 0.565f), getV3FHair(-0.077f, 0.725f),
            getV3(-0.1198205f - delta, -6.012192f, d_cupboard), "" + hair[i++]));
        ml_hair.Add(new DataFor_Hair(16, getV3BHair(-0.100f, 0.565f), getV3FHair(-0.125f, 0.690f),
            getV3(0.3824986f - delta, -6.235325f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(17, getV3BHair(-0.070f, 0.2492621f), getV3FHair(-0.090f, 0.385f),
            getV3(0.07437217f - delta, -6.824865f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(18, getV3BHair(0.136f, 0.430f), getV3FHair(-0.090f, 0.6631135f),
            getV3(-0.15116f - delta, -7.647551f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(19, getV3BHair(-0.075f, 0.328f), getV3FHair(-0.085f, 0.5307554f),
            getV3(0.3558921f - delta, -7.687306f, d_cupboard), "" + hair[i++]));

        ml_hair.Add(new DataFor_Hair(20, getV3BHair(-0.032f, 0.5145686f), getV3FHair(0.000f, 0.5394995f),
    getV3(-0.1368872f - delta, -8.407099f, d_cupboard), "" + hair[i++]));

        // The last entry reads hair[21] and leaves i at 22, the exact length of the default hair
        // string. A 23rd entry would need a longer default and a longer saved string.
        ml_hair.Add(new DataFor_Hair(21, getV3BHair(-0.1311141f, 0.350f), getV3FHair(-0.090f, 0.652f),
            getV3(0.3442884f - delta, -8.508347f, d_cupboard), "" + hair[i++]));
    }

    /// <summary>
    /// Fixes z at -0.1, the least negative depth used for any position here.
    /// </summary>
    Vector3 getV3BHair(float x, float y)
    {
        return new Vector3(x, y, -0.1f);
    }

    /// <summary>
    /// Fixes z at -1.0, which places this position 0.9 further along negative z than the getV3BHair
    /// one.
    /// </summary>
    Vector3 getV3FHair(float x, float y)
    {
        return new Vector3(x, y, -1.0f);
    }

    /// <summary>
    /// Wraps the Vector3 constructor so the catalogue rows above can pass the three components, x,
    /// y and z, as one call.
    /// </summary>
    Vector3 getV3(float x, float y, float z)
    {
        return new Vector3(x, y, z);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
