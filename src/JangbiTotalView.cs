/*
 * Keeps a Unity UI screen in step with the shared DataManager.Instance singleton, using sprites
 * from ImageManager.Instance. OnEnable and a close button show and dismiss a one-time tutorial
 * panel through the jangbiTutorialOK flag. Update runs every frame and rebuilds everything from
 * scratch: first the profile and gacha texts, then seven paired slot icons (an equipped row and an
 * Inven row) tinted by each item's MaxLevel, then a detail panel for whichever item JangbiViewName
 * names. While it fills the detail panel it also writes Jangbi_Change_number and one of the two
 * GangwhaView flags back into DataManager. Those writes are how this screen tells other code which
 * slot, and which side, is selected.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour that keeps no item data of its own apart from the JangbiViewName selector. Every
/// figure it shows is read fresh from the DataManager and ImageManager singletons on each frame, so
/// both must exist before this component is enabled or updated.
/// </summary>
public class JangbiTotalView : MonoBehaviour
{
    /// <summary>
    /// Receives a three-line string built in Update from playerGuild, playerGuildNumber, playerName
    /// and playerLevel. The two numeric values go through "n0", so they appear with the current
    /// culture's group separators and no decimals.
    /// </summary>
    public Text ProfileText;
    /// <summary>
    /// Receives the rich-text label built around playerBestLevel. It is overwritten every frame, so
    /// any text assigned to it from elsewhere lasts at most one frame.
    /// </summary>
    public Text GachaText;

    /// <summary>
    /// Backgrounds for the equipped row, indexed by slot: 0 weapon, 1 shield, 2 armor, 3 shoes, 4
    /// amulet, 5 ring1, 6 ring2. Update reads indices 0 through 6 and calls
    /// GetComponent&lt;Image&gt;() on each, so the array needs at least seven entries and each one
    /// must carry an Image.
    /// </summary>
    public GameObject[] Jangbi_BG_Image;
    /// <summary>
    /// Icons for the equipped row, in the same slot order as Jangbi_BG_Image. Each icon gets its
    /// sprite reassigned every frame and is shown or hidden together with its background.
    /// </summary>
    public GameObject[] Jangbi_Image;
    /// <summary>
    /// Backgrounds for the Inven row, in the same seven-slot order. They are tinted from the Inven_
    /// MaxLevel fields, never from the equipped ones.
    /// </summary>
    public GameObject[] Inven_Jangbi_BG_Image;
    /// <summary>
    /// Icons for the Inven row, in the same slot order. Each gets the same sprite as its equipped
    /// counterpart, except slot 0, which indexes the weapon sprites with Inven_weaponImageNumber.
    /// </summary>
    public GameObject[] Inven_Jangbi_Image;

    /// <summary>
    /// Shows "+level name" for the selected item. The text is wrapped in a color tag when that
    /// item's MaxLevel is 10, 20, 30 or 50, and left plain for any other value.
    /// </summary>
    public Text Jangbi_name;

    /// <summary>
    /// Large sprite for the selected item. It is assigned only inside the switch, so it keeps its
    /// last sprite while JangbiViewName matches none of the cases.
    /// </summary>
    public Image JanbiImage;

    /// <summary>
    /// Shows a fixed label followed by "(current/max)" for the selected item, for example "(3/20)".
    /// </summary>
    public Text Jangbi_GanghwaContent;

    /// <summary>
    /// First detail block, holding base stats multiplied by the level factor. The weapon, shield,
    /// armor and shoes cases fill it; the ring and amulet cases set it to empty.
    /// </summary>
    public Text Jangbi_Content1;
    /// <summary>
    /// Second detail block, one line per non-zero extra effect of the selected item. Every case
    /// builds it by appending, which is why Update empties it before the switch.
    /// </summary>
    public Text Jangbi_Content2;

    /// <summary>
    /// Visible while the selected item's current level is below its max level; hidden once the
    /// current level reaches or passes the max.
    /// </summary>
    public GameObject Ganghwa_OB;
    /// <summary>
    /// Visible only when an Inven_ item is selected; every equipped-row case hides it.
    /// </summary>
    public GameObject Change_OB;
    /// <summary>
    /// Toggled under exactly the same rule as Change_OB, so the two always appear and disappear
    /// together.
    /// </summary>
    public GameObject Delete_OB;

    /// <summary>
    /// Visible when the selected item's name equals string.Empty. A null name is not equal to
    /// string.Empty, so a null name counts as present and leaves this hidden.
    /// </summary>
    public GameObject NoJangbi_OB;

    /// <summary>
    /// Activated by OnEnable while jangbiTutorialOK is 0, and deactivated by
    /// JangbiTutorial_Close_Button.
    /// </summary>
    public GameObject JangbiTutorialPanel;

    /// <summary>
    /// Runs every time the object becomes active, so the panel reappears on each enable for as long
    /// as jangbiTutorialOK stays 0. Any other value leaves the panel as it is rather than hiding
    /// it, so hiding is left to the close button.
    /// </summary>
    private void OnEnable()
    {
        if (DataManager.Instance.jangbiTutorialOK == 0)
        {
            JangbiTutorialPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Button handler that plays the "button" sound, marks the tutorial as seen, and hides the
    /// panel.
    /// </summary>
    public void JangbiTutorial_Close_Button()
    {
        SoundManager.Instance.PlaySound("button");

        // The flag is set before the panel is hidden, so the next OnEnable finds 1 instead of 0
        // and skips showing the panel.
        DataManager.Instance.jangbiTutorialOK = 1;
        JangbiTutorialPanel.SetActive(false);
    }

    /// <summary>
    /// Chooses the item for the detail panel, compared case-sensitively against the fourteen case
    /// labels in Update. The empty default matches none of them, so the detail widgets keep their
    /// previous content, except Jangbi_Content2, which is still emptied every frame.
    /// </summary>
    public string JangbiViewName = string.Empty;

    /// <summary>
    /// Rebuilds the screen every frame in three passes: the header texts, then the seven slots
    /// (equipped row first, then Inven row, for each slot), then the detail panel. There is no
    /// change check, so an edit to DataManager shows up on the next frame. It also means that
    /// anything else writing to these widgets is overwritten.
    /// </summary>
    private void Update()
    {
        // playerBestLevel is formatted with "n0", so 12345 shows as 12,345 under a culture that
        // groups with commas. The rest of the string is fixed rich-text markup around Korean
        // labels.
        GachaText.text = "<color=\"#FFFFFF\">" + DataManager.Instance.playerBestLevel.ToString("n0") + " 레벨 장비 뽑기\n" + "[모든장비]" + "</Color>" + "\n[<color=\"#0000ff\">" + "레어" + "</Color> ~ <color=\"#FF00CE\">" + "영웅" + "</Color>]";

        // The order of concatenation fixes the layout: the guild line, then the guild number with
        // the player name, then a LEVEL line. Each "\n" starts a new line in the Text.
        ProfileText.text = DataManager.Instance.playerGuild + " 가문\n" + DataManager.Instance.playerGuildNumber.ToString("n0") + "대 용사 " + DataManager.Instance.playerName + "\nLEVEL " + DataManager.Instance.playerLevel.ToString("n0");

        // Weapon sprites come from an array indexed by weaponImageNumber, so that value must be a
        // valid index into ImageManager.Instance.Weapon. Every other slot uses a single fixed
        // sprite.
        Jangbi_Image[0].GetComponent<Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];
        // The Inven weapon icon uses its own index, Inven_weaponImageNumber, which has the same
        // range requirement on the Weapon array.
        Inven_Jangbi_Image[0].GetComponent<Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.Inven_weaponImageNumber];

        // Slot tint ladder, repeated below for every slot and both rows. MaxLevel values 10, 20,
        // 30 and 50 each select their own Color32 and force both the background and the icon
        // active; any other value falls through to the name check. Every tint uses alpha 100 out
        // of 255.
        if (DataManager.Instance.weaponMaxLevel == 10)
        {
            Jangbi_BG_Image[0].SetActive(true);

            Jangbi_Image[0].SetActive(true);

            // Only the background is tinted; the icon keeps its sprite's own colors.
            Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.weaponMaxLevel == 20)
        {
            Jangbi_BG_Image[0].SetActive(true);

            Jangbi_Image[0].SetActive(true);

            Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.weaponMaxLevel == 30)
        {
            Jangbi_BG_Image[0].SetActive(true);

            Jangbi_Image[0].SetActive(true);

            Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.weaponMaxLevel == 50)
        {
            Jangbi_BG_Image[0].SetActive(true);

            Jangbi_Image[0].SetActive(true);

            Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            // Reached only when weaponMaxLevel matches none of the four values. An empty
            // weaponName then hides both objects; for example, MaxLevel 0 with an empty name
            // leaves slot 0 blank.
            if (DataManager.Instance.weaponName == string.Empty)
            {
                Jangbi_BG_Image[0].SetActive(false);

                Jangbi_Image[0].SetActive(false);
            }
            else
            {
                // A named item whose MaxLevel lies outside the four listed values is still shown,
                // with a white tint.
                Jangbi_BG_Image[0].SetActive(true);

                Jangbi_Image[0].SetActive(true);

                Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        }
        // The Inven row runs the same ladder on the Inven_ fields and writes only to the Inven_
        // arrays, so the two rows never affect each other.
        if (DataManager.Instance.Inven_weaponMaxLevel == 10)
        {
            Inven_Jangbi_BG_Image[0].SetActive(true);

            Inven_Jangbi_Image[0].SetActive(true);

            Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.Inven_weaponMaxLevel == 20)
        {
            Inven_Jangbi_BG_Image[0].SetActive(true);

            Inven_Jangbi_Image[0].SetActive(true);

            Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.Inven_weaponMaxLevel == 30)
        {
            Inven_Jangbi_BG_Image[0].SetActive(true);

            Inven_Jangbi_Image[0].SetActive(true);

            Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.Inven_weaponMaxLevel == 50)
        {
            Inven_Jangbi_BG_Image[0].SetActive(true);

            Inven_Jangbi_Image[0].SetActive(true);

            Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            // As on the equipped row, the name is checked only after all four MaxLevel matches
            // have failed.
            if (DataManager.Instance.Inven_weaponName == string.Empty)
            {
                Inven_Jangbi_BG_Image[0].SetActive(false);

                Inven_Jangbi_Image[0].SetActive(false);
            }
            else
            {
                Inven_Jangbi_BG_Image[0].SetActive(true);

                Inven_Jangbi_Image[0].SetActive(true);

                Inven_Jangbi_BG_Image[0].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        }

        // Shield, armor, shoes and amulet each have one shared sprite, so both rows show the same
        // picture whatever item is in the slot; only the tint and visibility differ between them.
        Jangbi_Image[1].GetComponent<Image>().sprite = ImageManager.Instance.Shield;
        Inven_Jangbi_Image[1].GetComponent<Image>().sprite = ImageManager.Instance.Shield;

        // Slot 1 ladder, keyed on shieldMaxLevel, with shieldName as the fallback check.
        if (DataManager.Instance.shieldMaxLevel == 10)
        {
            Jangbi_BG_Image[1].SetActive(true);

            Jangbi_Image[1].SetActive(true);

            Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.shieldMaxLevel == 20)
        {
            Jangbi_BG_Image[1].SetActive(true);

            Jangbi_Image[1].SetActive(true);

            Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.shieldMaxLevel == 30)
        {
            Jangbi_BG_Image[1].SetActive(true);

            Jangbi_Image[1].SetActive(true);

            Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.shieldMaxLevel == 50)
        {
            Jangbi_BG_Image[1].SetActive(true);

            Jangbi_Image[1].SetActive(true);

            Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.shieldName == string.Empty)
            {
                Jangbi_BG_Image[1].SetActive(false);

                Jangbi_Image[1].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[1].SetActive(true);

                Jangbi_Image[1].SetActive(true);

                Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        }
        // Inven slot 1, keyed on Inven_shieldMaxLevel and Inven_shieldName.
        if (DataManager.Instance.Inven_shieldMaxLevel == 10)
        {
            Inven_Jangbi_BG_Image[1].SetActive(true);

            Inven_Jangbi_Image[1].SetActive(true);

            Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.Inven_shieldMaxLevel == 20)
        {
            Inven_Jangbi_BG_Image[1].SetActive(true);

            Inven_Jangbi_Image[1].SetActive(true);

            Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.Inven_shieldMaxLevel == 30)
        {
            Inven_Jangbi_BG_Image[1].SetActive(true);

            Inven_Jangbi_Image[1].SetActive(true);

            Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.Inven_shieldMaxLevel == 50)
        {
            Inven_Jangbi_BG_Image[1].SetActive(true);

            Inven_Jangbi_Image[1].SetActive(true);

            Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.Inven_shieldName == string.Empty)
            {
                Inven_Jangbi_BG_Image[1].SetActive(false);

                Inven_Jangbi_Image[1].SetActive(false);
            }
            else
            {
                Inven_Jangbi_BG_Image[1].SetActive(true);

                Inven_Jangbi_Image[1].SetActive(true);

                Inven_Jangbi_BG_Image[1].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        };

        // Slot 2 uses ImageManager.Instance.Armor for both rows.
        Jangbi_Image[2].GetComponent<Image>().sprite = ImageManager.Instance.Armor;
        Inven_Jangbi_Image[2].GetComponent<Image>().sprite = ImageManager.Instance.Armor;

        // For example, armorMaxLevel 30 gives Color32(228, 191, 44, 100) and shows the slot even
        // when armorName is empty, because the name is tested only in the final else.
        if (DataManager.Instance.armorMaxLevel == 10)
        {
            Jangbi_BG_Image[2].SetActive(true);

            Jangbi_Image[2].SetActive(true);

            Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.armorMaxLevel == 20)
        {
            Jangbi_BG_Image[2].SetActive(true);

            Jangbi_Image[2].SetActive(true);

            Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.armorMaxLevel == 30)
        {
            Jangbi_BG_Image[2].SetActive(true);

            Jangbi_Image[2].SetActive(true);

            Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.armorMaxLevel == 50)
        {
            Jangbi_BG_Image[2].SetActive(true);

            Jangbi_Image[2].SetActive(true);

            Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.armorName == string.Empty)
            {
                Jangbi_BG_Image[2].SetActive(false);

                Jangbi_Image[2].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[2].SetActive(true);

                Jangbi_Image[2].SetActive(true);

                Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        }
        // Inven slot 2 reads Inven_armorMaxLevel and Inven_armorName.
        if (DataManager.Instance.Inven_armorMaxLevel == 10)
        {
            Inven_Jangbi_BG_Image[2].SetActive(true);

            Inven_Jangbi_Image[2].SetActive(true);

            Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.Inven_armorMaxLevel == 20)
        {
            Inven_Jangbi_BG_Image[2].SetActive(true);

            Inven_Jangbi_Image[2].SetActive(true);

            Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.Inven_armorMaxLevel == 30)
        {
            Inven_Jangbi_BG_Image[2].SetActive(true);

            Inven_Jangbi_Image[2].SetActive(true);

            Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.Inven_armorMaxLevel == 50)
        {
            Inven_Jangbi_BG_Image[2].SetActive(true);

            Inven_Jangbi_Image[2].SetActive(true);

            Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.Inven_armorName == string.Empty)
            {
                Inven_Jangbi_BG_Image[2].SetActive(false);

                Inven_Jangbi_Image[2].SetActive(false);
            }
            else
            {
                Inven_Jangbi_BG_Image[2].SetActive(true);

                Inven_Jangbi_Image[2].SetActive(true);

                Inven_Jangbi_BG_Image[2].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        };

        // Slot 3 uses ImageManager.Instance.Shoes for both rows.
        Jangbi_Image[3].GetComponent<Image>().sprite = ImageManager.Instance.Shoes;
        Inven_Jangbi_Image[3].GetComponent<Image>().sprite = ImageManager.Instance.Shoes;

        // Slot 3 ladder on shoesMaxLevel, falling back to shoesName.
        if (DataManager.Instance.shoesMaxLevel == 10)
        {
            Jangbi_BG_Image[3].SetActive(true);

            Jangbi_Image[3].SetActive(true);

            Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.shoesMaxLevel == 20)
        {
            Jangbi_BG_Image[3].SetActive(true);

            Jangbi_Image[3].SetActive(true);

            Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.shoesMaxLevel == 30)
        {
            Jangbi_BG_Image[3].SetActive(true);

            Jangbi_Image[3].SetActive(true);

            Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.shoesMaxLevel == 50)
        {
            Jangbi_BG_Image[3].SetActive(true);

            Jangbi_Image[3].SetActive(true);

            Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.shoesName == string.Empty)
            {
                Jangbi_BG_Image[3].SetActive(false);

                Jangbi_Image[3].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[3].SetActive(true);

                Jangbi_Image[3].SetActive(true);

                Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        };
        // Inven slot 3 reads Inven_shoesMaxLevel and Inven_shoesName.
        if (DataManager.Instance.Inven_shoesMaxLevel == 10)
        {
            Inven_Jangbi_BG_Image[3].SetActive(true);

            Inven_Jangbi_Image[3].SetActive(true);

            Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.Inven_shoesMaxLevel == 20)
        {
            Inven_Jangbi_BG_Image[3].SetActive(true);

            Inven_Jangbi_Image[3].SetActive(true);

            Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.Inven_shoesMaxLevel == 30)
        {
            Inven_Jangbi_BG_Image[3].SetActive(true);

            Inven_Jangbi_Image[3].SetActive(true);

            Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.Inven_shoesMaxLevel == 50)
        {
            Inven_Jangbi_BG_Image[3].SetActive(true);

            Inven_Jangbi_Image[3].SetActive(true);

            Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.Inven_shoesName == string.Empty)
            {
                Inven_Jangbi_BG_Image[3].SetActive(false);

                Inven_Jangbi_Image[3].SetActive(false);
            }
            else
            {
                Inven_Jangbi_BG_Image[3].SetActive(true);

                Inven_Jangbi_Image[3].SetActive(true);

                Inven_Jangbi_BG_Image[3].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        };

        // Slot 4 holds the amulet, placed before the two ring slots. This matches
        // Jangbi_Change_number 4, which the amulet cases set further down.
        Jangbi_Image[4].GetComponent<Image>().sprite = ImageManager.Instance.Amulet;
        Inven_Jangbi_Image[4].GetComponent<Image>().sprite = ImageManager.Instance.Amulet;

        // Slot 4 ladder on amuletMaxLevel, falling back to amuletName.
        if (DataManager.Instance.amuletMaxLevel == 10)
        {
            Jangbi_BG_Image[4].SetActive(true);

            Jangbi_Image[4].SetActive(true);

            Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.amuletMaxLevel == 20)
        {
            Jangbi_BG_Image[4].SetActive(true);

            Jangbi_Image[4].SetActive(true);

            Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.amuletMaxLevel == 30)
        {
            Jangbi_BG_Image[4].SetActive(true);

            Jangbi_Image[4].SetActive(true);

            Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.amuletMaxLevel == 50)
        {
            Jangbi_BG_Image[4].SetActive(true);

            Jangbi_Image[4].SetActive(true);

            Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.amuletName == string.Empty)
            {
                Jangbi_BG_Image[4].SetActive(false);

                Jangbi_Image[4].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[4].SetActive(true);

                Jangbi_Image[4].SetActive(true);

                Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        };
        // Inven slot 4 reads Inven_amuletMaxLevel and Inven_amuletName.
        if (DataManager.Instance.Inven_amuletMaxLevel == 10)
        {
            Inven_Jangbi_BG_Image[4].SetActive(true);

            Inven_Jangbi_Image[4].SetActive(true);

            Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.Inven_amuletMaxLevel == 20)
        {
            Inven_Jangbi_BG_Image[4].SetActive(true);

            Inven_Jangbi_Image[4].SetActive(true);

            Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.Inven_amuletMaxLevel == 30)
        {
            Inven_Jangbi_BG_Image[4].SetActive(true);

            Inven_Jangbi_Image[4].SetActive(true);

            Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.Inven_amuletMaxLevel == 50)
        {
            Inven_Jangbi_BG_Image[4].SetActive(true);

            Inven_Jangbi_Image[4].SetActive(true);

            Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.Inven_amuletName == string.Empty)
            {
                Inven_Jangbi_BG_Image[4].SetActive(false);

                Inven_Jangbi_Image[4].SetActive(false);
            }
            else
            {
                Inven_Jangbi_BG_Image[4].SetActive(true);

                Inven_Jangbi_Image[4].SetActive(true);

                Inven_Jangbi_BG_Image[4].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        };

        // Slots 5 and 6 take RIng[0] and RIng[1], so ImageManager.Instance.RIng needs at least two
        // entries.
        Jangbi_Image[5].GetComponent<Image>().sprite = ImageManager.Instance.RIng[0];
        Inven_Jangbi_Image[5].GetComponent<Image>().sprite = ImageManager.Instance.RIng[0];

        // Slot 5 ladder on ring1MaxLevel, falling back to ring1Name.
        if (DataManager.Instance.ring1MaxLevel == 10)
        {
            Jangbi_BG_Image[5].SetActive(true);

            Jangbi_Image[5].SetActive(true);

            Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.ring1MaxLevel == 20)
        {
            Jangbi_BG_Image[5].SetActive(true);

            Jangbi_Image[5].SetActive(true);

            Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.ring1MaxLevel == 30)
        {
            Jangbi_BG_Image[5].SetActive(true);

            Jangbi_Image[5].SetActive(true);

            Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.ring1MaxLevel == 50)
        {
            Jangbi_BG_Image[5].SetActive(true);

            Jangbi_Image[5].SetActive(true);

            Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.ring1Name == string.Empty)
            {
                Jangbi_BG_Image[5].SetActive(false);

                Jangbi_Image[5].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[5].SetActive(true);

                Jangbi_Image[5].SetActive(true);

                Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        }
        // Inven slot 5 reads the fields named Inven_ring, without a 1. The Inven_ring1 detail case
        // reads the same fields.
        if (DataManager.Instance.Inven_ringMaxLevel == 10)
        {
            Inven_Jangbi_BG_Image[5].SetActive(true);

            Inven_Jangbi_Image[5].SetActive(true);

            Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.Inven_ringMaxLevel == 20)
        {
            Inven_Jangbi_BG_Image[5].SetActive(true);

            Inven_Jangbi_Image[5].SetActive(true);

            Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.Inven_ringMaxLevel == 30)
        {
            Inven_Jangbi_BG_Image[5].SetActive(true);

            Inven_Jangbi_Image[5].SetActive(true);

            Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.Inven_ringMaxLevel == 50)
        {
            Inven_Jangbi_BG_Image[5].SetActive(true);

            Inven_Jangbi_Image[5].SetActive(true);

            Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.Inven_ringName == string.Empty)
            {
                Inven_Jangbi_BG_Image[5].SetActive(false);

                Inven_Jangbi_Image[5].SetActive(false);
            }
            else
            {
                Inven_Jangbi_BG_Image[5].SetActive(true);

                Inven_Jangbi_Image[5].SetActive(true);

                Inven_Jangbi_BG_Image[5].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        };

        // Slot 6 uses RIng[1] on both rows.
        Jangbi_Image[6].GetComponent<Image>().sprite = ImageManager.Instance.RIng[1];
        Inven_Jangbi_Image[6].GetComponent<Image>().sprite = ImageManager.Instance.RIng[1];

        // Slot 6 ladder on ring2MaxLevel, falling back to ring2Name.
        if (DataManager.Instance.ring2MaxLevel == 10)
        {
            Jangbi_BG_Image[6].SetActive(true);

            Jangbi_Image[6].SetActive(true);

            Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.ring2MaxLevel == 20)
        {
            Jangbi_BG_Image[6].SetActive(true);

            Jangbi_Image[6].SetActive(true);

            Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.ring2MaxLevel == 30)
        {
            Jangbi_BG_Image[6].SetActive(true);

            Jangbi_Image[6].SetActive(true);

            Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.ring2MaxLevel == 50)
        {
            Jangbi_BG_Image[6].SetActive(true);

            Jangbi_Image[6].SetActive(true);

            Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.ring2Name == string.Empty)
            {
                Jangbi_BG_Image[6].SetActive(false);

                Jangbi_Image[6].SetActive(false);
            }
            else
            {
                Jangbi_BG_Image[6].SetActive(true);

                Jangbi_Image[6].SetActive(true);

                Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        }
        // Inven slot 6 reads Inven_ring2MaxLevel and Inven_ring2Name.
        if (DataManager.Instance.Inven_ring2MaxLevel == 10)
        {
            Inven_Jangbi_BG_Image[6].SetActive(true);

            Inven_Jangbi_Image[6].SetActive(true);

            Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(37, 145, 109, 100);
        }
        else if (DataManager.Instance.Inven_ring2MaxLevel == 20)
        {
            Inven_Jangbi_BG_Image[6].SetActive(true);

            Inven_Jangbi_Image[6].SetActive(true);

            Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(0, 0, 255, 100);
        }
        else if (DataManager.Instance.Inven_ring2MaxLevel == 30)
        {
            Inven_Jangbi_BG_Image[6].SetActive(true);

            Inven_Jangbi_Image[6].SetActive(true);

            Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(228, 191, 44, 100);
        }
        else if (DataManager.Instance.Inven_ring2MaxLevel == 50)
        {
            Inven_Jangbi_BG_Image[6].SetActive(true);

            Inven_Jangbi_Image[6].SetActive(true);

            Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(227, 74, 116, 100);
        }
        else
        {
            if (DataManager.Instance.Inven_ring2Name == string.Empty)
            {
                Inven_Jangbi_BG_Image[6].SetActive(false);

                Inven_Jangbi_Image[6].SetActive(false);
            }
            else
            {
                Inven_Jangbi_BG_Image[6].SetActive(true);

                Inven_Jangbi_Image[6].SetActive(true);

                Inven_Jangbi_BG_Image[6].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
            }
        };

        // Emptied before the switch because every case builds Jangbi_Content2 with +=. Without
        // this, the effect lines would be appended again on each frame and the text would grow
        // without limit.
        Jangbi_Content2.text = string.Empty;

        // Every case follows the same sequence: set Jangbi_Change_number for the slot, raise one
        // GangwhaView flag, set the big sprite, the name, the level text and the stat blocks, then
        // toggle NoJangbi_OB, Ganghwa_OB, Change_OB and Delete_OB. The level factor is
        // CurrentLevel * CurrentLevel * 0.01f + 1, so it grows with the square of the level: level
        // 0 gives 1, level 10 gives 2, level 20 gives 5.
        switch (JangbiViewName)
        {
            case "weapon":
                // Weapon is number 0. Both this case and Inven_weapon write 0, so the value
                // identifies the slot kind, not which row is selected.
                DataManager.Instance.Jangbi_Change_number = 0;

                // Equipped-row cases raise GangwhaViewUseJangbi, and Inven_ cases raise
                // GangwhaViewInvenJangbi. Nothing in this class sets either flag back to false.
                DataManager.Instance.GangwhaViewUseJangbi = true;

                // Uses the same lookup as slot 0 of the equipped row, indexed by
                // weaponImageNumber.
                JanbiImage.sprite = ImageManager.Instance.Weapon[DataManager.Instance.weaponImageNumber];

                // Name color ladder keyed on the same MaxLevel values as the slot tint, but with
                // its own hex colors, so changing one set leaves the other untouched. The fallback
                // writes the name with no color tag.
                if (DataManager.Instance.weaponMaxLevel == 10)
                {
                    // Example: weaponCurrentLevel 3 with weaponMaxLevel 10 produces "+3 " and the
                    // name inside a "#007401" color tag.
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                }
                else if (DataManager.Instance.weaponMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                }
                else if (DataManager.Instance.weaponMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                }
                else if (DataManager.Instance.weaponMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.weaponCurrentLevel.ToString() + " " + DataManager.Instance.weaponName;
                };
                
                // Shows current over max; level 7 of 20 yields "(7/20)" after the label. Both
                // numbers use plain ToString, so they have no grouping.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.weaponCurrentLevel.ToString() + "/" + DataManager.Instance.weaponMaxLevel.ToString() + ")";


                // Attack range and critical are multiplied by the level factor and rounded by
                // "n0", while attack speed is shown unscaled with one decimal. Example: AttackMin
                // 40, AttackMax 60 and Critical 8 at level 5 give a factor of 1.25, so the block
                // shows 50~75 and 10.
                Jangbi_Content1.text = "공격 : "+ (DataManager.Instance.weaponAttackMin * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "~" + (DataManager.Instance.weaponAttackMax * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0")
                    + "\n" + "치명 : " + (DataManager.Instance.weaponCritical * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0")
                    + "\n" + "공속 : " + DataManager.Instance.weaponAttackSpeed.ToString("f1") + "초";

                // The loop bound is the length of weaponAddEffectNumber, but weaponAddEffectCount
                // is indexed with the same i, so the count array must be at least as long as the
                // number array.
                for (int i = 0; i < DataManager.Instance.weaponAddEffectNumber.Length; i ++)
                {
                    // Entries whose count is 0 add no line, so an item whose counts are all zero
                    // leaves Jangbi_Content2 empty.
                    if (DataManager.Instance.weaponAddEffectCount[i] != 0)
                    {
                        // The weapon code table runs from 0 to 8, and a code outside that range
                        // adds nothing. Code tables differ by slot kind: code 0 here prints the
                        // Max-prefixed label, while armor code 0 prints a different label.
                        switch (DataManager.Instance.weaponAddEffectNumber[i])
                        {
                            case 0:
                                // Codes 0 and 1 share one label and differ only in the Max and Min
                                // prefixes; both are multiplied by the level factor.
                                Jangbi_Content2.text += "Max" + "공격력" + " +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Min" + "공격력" + " +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;

                            case 3:
                                // Code 3 is printed with a minus sign and one decimal and is not
                                // scaled by level, so a count of 0.2 shows as -0.2.
                                Jangbi_Content2.text += "공격속도" + " -" + DataManager.Instance.weaponAddEffectCount[i].ToString("f1") + "\n";
                                break;


                            case 4:
                                // Codes 4 and 5 are shown as whole-number percentages and are not
                                // scaled, so a count of 15 shows +15% at any level.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.weaponAddEffectCount[i].ToString("n0") + "%\n";
                                break;


                            case 5:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.weaponAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 6:
                                // Codes 6 to 8 are scaled like code 0; a count of 12 at level 10
                                // gives a factor of 2 and shows +24.
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 7:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;

                            case 8:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.weaponAddEffectCount[i] * (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                        }
                    }          
                        
                }

                // NoJangbi_OB follows the name, not the level fields: an empty weaponName shows it
                // even when the level fields hold values.
                if (DataManager.Instance.weaponName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Ganghwa_OB is hidden at or above the cap, so 10/10 hides it and 9/10 shows it.
                // An empty slot with both levels at 0 also hides it, because 0 >= 0.
                if (DataManager.Instance.weaponCurrentLevel >= DataManager.Instance.weaponMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are hidden for the equipped weapon.
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                break;

            case "Inven_weapon":
                // Shares number 0 with the weapon case. Which GangwhaView flag was raised is what
                // tells the two selections apart.
                DataManager.Instance.Jangbi_Change_number = 0;

                // Only GangwhaViewInvenJangbi is set here, and GangwhaViewUseJangbi keeps whatever
                // an earlier frame left. Switching JangbiViewName from weapon to Inven_weapon
                // therefore leaves both flags true.
                DataManager.Instance.GangwhaViewInvenJangbi = true;

                // Indexed by Inven_weaponImageNumber, the same index slot 0 of the Inven row uses.
                JanbiImage.sprite = ImageManager.Instance.Weapon[DataManager.Instance.Inven_weaponImageNumber];

                // Name ladder on Inven_weaponMaxLevel, using the same four hex colors as the
                // equipped weapon.
                if (DataManager.Instance.Inven_weaponMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                }
                else if (DataManager.Instance.Inven_weaponMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                }
                else if (DataManager.Instance.Inven_weaponMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                }
                else if (DataManager.Instance.Inven_weaponMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + " " + DataManager.Instance.Inven_weaponName;
                };

                // Same "(current/max)" form, read from the Inven_weapon level pair.
                Jangbi_GanghwaContent.text =  "강화 (" + DataManager.Instance.Inven_weaponCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_weaponMaxLevel.ToString() + ")";


                // Same layout as the equipped weapon block. Example: Inven_weaponAttackMin 30 at
                // level 10 gives a factor of 2 and shows 60, while an attack speed of 1.5 shows as
                // "1.5" at any level.
                Jangbi_Content1.text = "공격 : " + (DataManager.Instance.Inven_weaponAttackMin * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "~" + (DataManager.Instance.Inven_weaponAttackMax * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0")
                    + "\n" + "치명 : " + (DataManager.Instance.Inven_weaponCritical * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0")
                    + "\n" + "공속 : " + DataManager.Instance.Inven_weaponAttackSpeed.ToString("f1") + "초";

                // Inven_weaponAddEffectCount must be at least as long as
                // Inven_weaponAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.Inven_weaponAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_weaponAddEffectCount[i] != 0)
                    {
                        // Uses the same 0 to 8 code table as the equipped weapon.
                        switch (DataManager.Instance.Inven_weaponAddEffectNumber[i])
                        {
                            case 0:
                                // Scaled by the Inven weapon's own level, not the equipped
                                // weapon's.
                                Jangbi_Content2.text += "Max" + "공격력" + " +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 1:
                                Jangbi_Content2.text += "Min" + "공격력" + " +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;

                            case 2:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;

                            case 3:
                                // Unscaled one-decimal entry with a minus sign, as on the equipped
                                // side.
                                Jangbi_Content2.text += "공격속도" + " -" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("f1") + "\n";
                                break;


                            case 4:
                                // Percentage entries are not scaled, so the Inven level has no
                                // effect on them.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("n0") + "%\n";
                                break;


                            case 5:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.Inven_weaponAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                            case 6:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 7:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;

                            case 8:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.Inven_weaponAddEffectCount[i] * (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                        }
                    }

                }

                // An empty Inven_weaponName shows NoJangbi_OB.
                if (DataManager.Instance.Inven_weaponName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on the Inven_weapon current and max pair.
                if (DataManager.Instance.Inven_weaponCurrentLevel >= DataManager.Instance.Inven_weaponMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Inven_ cases show both Change_OB and Delete_OB, so these actions are offered
                // only for the Inven row.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                break;

            case "shield":
                // Shield is number 1, matching index 1 of the slot arrays.
                DataManager.Instance.Jangbi_Change_number = 1;

                // Marks the equipped row as the source of the selection.
                DataManager.Instance.GangwhaViewUseJangbi = true;

                // Shows the single shield sprite whatever item is selected.
                JanbiImage.sprite = ImageManager.Instance.Shield;

                // Name ladder on shieldMaxLevel.
                if (DataManager.Instance.shieldMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";
                }
                else if (DataManager.Instance.shieldMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";
                }
                else if (DataManager.Instance.shieldMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";
                }
                else if (DataManager.Instance.shieldMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.shieldCurrentLevel.ToString() + " " + DataManager.Instance.shieldName;
                };

                // Current and max come from shieldCurrentLevel and shieldMaxLevel.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.shieldCurrentLevel.ToString() + "/" + DataManager.Instance.shieldMaxLevel.ToString() + ")";


                // Two scaled lines, defense then attack. Example: shieldDefense 20 at level 4
                // gives 16 * 0.01 + 1 = 1.16, so 23.2, which "n0" shows as 23.
                Jangbi_Content1.text = "방어 : " + (DataManager.Instance.shieldDefense * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0") 
                    + "\n" + "공격 : " + (DataManager.Instance.shieldAttack * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0");

                // shieldAddEffectCount must be at least as long as shieldAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.shieldAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.shieldAddEffectCount[i] != 0)
                    {
                        // The shield table runs from 0 to 6 and is ordered differently from the
                        // weapon table; only codes 2 and 3 are unscaled percentages.
                        switch (DataManager.Instance.shieldAddEffectNumber[i])
                        {
                            case 0:
                                // Codes 0 and 1 are scaled; at level 0 the factor is 1, so a count
                                // of 7 shows +7.
                                Jangbi_Content2.text += "공격력" + " +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                // Codes 2 and 3 print the count as-is, followed by %.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.shieldAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.shieldAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 4:
                                // Codes 4 to 6 are scaled like codes 0 and 1.
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 6:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.shieldAddEffectCount[i] * (DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                        }
                    }

                }

                // An empty shieldName shows NoJangbi_OB.
                if (DataManager.Instance.shieldName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // The enhance control hides once shieldCurrentLevel reaches shieldMaxLevel.
                if (DataManager.Instance.shieldCurrentLevel >= DataManager.Instance.shieldMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // The equipped shield offers neither Change_OB nor Delete_OB.
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                break;

            case "Inven_shield":
                // Number 1, shared with the shield case.
                DataManager.Instance.Jangbi_Change_number = 1;

                // Inven-side selection, so GangwhaViewInvenJangbi is raised.
                DataManager.Instance.GangwhaViewInvenJangbi = true;

                // Same shared shield sprite as the equipped case.
                JanbiImage.sprite = ImageManager.Instance.Shield;

                // Name ladder on Inven_shieldMaxLevel.
                if (DataManager.Instance.Inven_shieldMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                }
                else if (DataManager.Instance.Inven_shieldMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                }
                else if (DataManager.Instance.Inven_shieldMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                }
                else if (DataManager.Instance.Inven_shieldMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shieldName;
                };

                // Reads the Inven_shield level pair.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.Inven_shieldCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_shieldMaxLevel.ToString() + ")";


                // At Inven_shieldCurrentLevel 0 the factor is exactly 1, so defense and attack
                // print as their own values rounded to whole numbers.
                Jangbi_Content1.text = "방어 : " + (DataManager.Instance.Inven_shieldDefense * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0") 
                    + "\n" + "공격 : " + (DataManager.Instance.Inven_shieldAttack * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0");

                // Inven_shieldAddEffectCount must be at least as long as
                // Inven_shieldAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.Inven_shieldAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_shieldAddEffectCount[i] != 0)
                    {
                        // Uses the same 0 to 6 shield table as the equipped case.
                        switch (DataManager.Instance.Inven_shieldAddEffectNumber[i])
                        {
                            case 0:
                                // Scaled with the Inven shield's own level.
                                Jangbi_Content2.text += "공격력" + " +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                // Unscaled percentages at codes 2 and 3, as for the equipped
                                // shield.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.Inven_shieldAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.Inven_shieldAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 6:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.Inven_shieldAddEffectCount[i] * (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                        }
                    }

                }

                // An empty Inven_shieldName shows NoJangbi_OB.
                if (DataManager.Instance.Inven_shieldName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on the Inven_shield pair.
                if (DataManager.Instance.Inven_shieldCurrentLevel >= DataManager.Instance.Inven_shieldMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // The Inven shield exposes both action objects.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                break;

            case "armor":
                // Armor is number 2.
                DataManager.Instance.Jangbi_Change_number = 2;

                // Equipped-row selection.
                DataManager.Instance.GangwhaViewUseJangbi = true;

                // Shows the single armor sprite.
                JanbiImage.sprite = ImageManager.Instance.Armor;

                // Name ladder on armorMaxLevel.
                if (DataManager.Instance.armorMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";
                }
                else if (DataManager.Instance.armorMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";
                }
                else if (DataManager.Instance.armorMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";
                }
                else if (DataManager.Instance.armorMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.armorCurrentLevel.ToString() + " " + DataManager.Instance.armorName;
                };

                // Reads armorCurrentLevel and armorMaxLevel.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.armorCurrentLevel.ToString() + "/" + DataManager.Instance.armorMaxLevel.ToString() + ")";


                // Defense and Hp lines, both scaled. Example: armorHp 200 at level 7 gives a
                // factor of 1.49 and shows 298.
                Jangbi_Content1.text = "방어 : " + (DataManager.Instance.armorDefense * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0")
                    + "\n" + "체력 : " + (DataManager.Instance.armorHp * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0");

                // armorAddEffectCount must be at least as long as armorAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.armorAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.armorAddEffectCount[i] != 0)
                    {
                        // The armor table runs from 0 to 6. Code 0 prints the same label as the
                        // second line of Jangbi_Content1, whereas the shield table uses code 0 for
                        // a different label, so codes cannot be moved between slot kinds.
                        switch (DataManager.Instance.armorAddEffectNumber[i])
                        {
                            case 0:
                                // Scaled by the armor level factor.
                                Jangbi_Content2.text += "체력" + " +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                // Codes 2 and 3 are unscaled percentages, the same positions as in
                                // the shield table.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.armorAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.armorAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 4:
                                // Codes 4 to 6 are scaled.
                                Jangbi_Content2.text += ("공격력" + " +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 6:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.armorAddEffectCount[i] * (DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                        }
                    }

                }

                // An empty armorName shows NoJangbi_OB.
                if (DataManager.Instance.armorName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on armorCurrentLevel against armorMaxLevel.
                if (DataManager.Instance.armorCurrentLevel >= DataManager.Instance.armorMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are hidden for the equipped armor.
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                break;

            case "Inven_armor":
                // Number 2, shared with the armor case.
                DataManager.Instance.Jangbi_Change_number = 2;

                // Inven-side flag.
                DataManager.Instance.GangwhaViewInvenJangbi = true;

                // Same shared armor sprite.
                JanbiImage.sprite = ImageManager.Instance.Armor;

                // Name ladder on Inven_armorMaxLevel.
                if (DataManager.Instance.Inven_armorMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";
                }
                else if (DataManager.Instance.Inven_armorMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";
                }
                else if (DataManager.Instance.Inven_armorMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";
                }
                else if (DataManager.Instance.Inven_armorMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + " " + DataManager.Instance.Inven_armorName;
                };

                // Reads the Inven_armor level pair.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.Inven_armorCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_armorMaxLevel.ToString() + ")";


                // Example: Inven_armorDefense 15 at level 20 gives a factor of 5 and shows 75.
                Jangbi_Content1.text = "방어 : " + (DataManager.Instance.Inven_armorDefense * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0")
                    + "\n" + "체력 : " + (DataManager.Instance.Inven_armorHp * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0");

                // Inven_armorAddEffectCount must be at least as long as
                // Inven_armorAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.Inven_armorAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_armorAddEffectCount[i] != 0)
                    {
                        // Uses the same 0 to 6 armor table.
                        switch (DataManager.Instance.Inven_armorAddEffectNumber[i])
                        {
                            case 0:
                                // Scaled with the Inven armor level.
                                Jangbi_Content2.text += "체력" + " +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                // Codes 2 and 3 are unscaled percentages.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.Inven_armorAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.Inven_armorAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("공격력" + " +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 6:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.Inven_armorAddEffectCount[i] * (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                        }
                    }

                }

                // An empty Inven_armorName shows NoJangbi_OB.
                if (DataManager.Instance.Inven_armorName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on the Inven_armor pair.
                if (DataManager.Instance.Inven_armorCurrentLevel >= DataManager.Instance.Inven_armorMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are shown for Inven armor.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                break;

            case "shoes":
                // Shoes is number 3.
                DataManager.Instance.Jangbi_Change_number = 3;

                // Equipped-row selection.
                DataManager.Instance.GangwhaViewUseJangbi = true;

                // Shows the single shoes sprite.
                JanbiImage.sprite = ImageManager.Instance.Shoes;

                // Name ladder on shoesMaxLevel.
                if (DataManager.Instance.shoesMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";
                }
                else if (DataManager.Instance.shoesMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";
                }
                else if (DataManager.Instance.shoesMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";
                }
                else if (DataManager.Instance.shoesMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.shoesCurrentLevel.ToString() + " " + DataManager.Instance.shoesName;
                };

                // Reads shoesCurrentLevel and shoesMaxLevel.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.shoesCurrentLevel.ToString() + "/" + DataManager.Instance.shoesMaxLevel.ToString() + ")";


                // Single scaled line from shoesMiss. Example: shoesMiss 6 at level 3 gives a
                // factor of 1.09, so 6.54, shown as 7.
                Jangbi_Content1.text = "회피 : " + (DataManager.Instance.shoesMiss * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0");

                // shoesAddEffectCount must be at least as long as shoesAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.shoesAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.shoesAddEffectCount[i] != 0)
                    {
                        // The shoes table runs from 0 to 6. Here the unscaled percentages sit at
                        // codes 1 and 2, not at 2 and 3 as for shield and armor.
                        switch (DataManager.Instance.shoesAddEffectNumber[i])
                        {
                            case 0:
                                // Code 0 prints the same label family as the shoes base line and
                                // is scaled.
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 1:
                                // Codes 1 and 2 print the raw count with %.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.shoesAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 2:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.shoesAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 3:
                                // Codes 3 to 6 are scaled.
                                Jangbi_Content2.text += ("공격력" + " +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("방어력" + " +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 6:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.shoesAddEffectCount[i] * (DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                        }
                    }

                }

                // An empty shoesName shows NoJangbi_OB.
                if (DataManager.Instance.shoesName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on shoesCurrentLevel against shoesMaxLevel.
                if (DataManager.Instance.shoesCurrentLevel >= DataManager.Instance.shoesMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are hidden for the equipped shoes.
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                break;

            case "Inven_shoes":
                // Number 3, shared with the shoes case.
                DataManager.Instance.Jangbi_Change_number = 3;

                // Inven-side flag.
                DataManager.Instance.GangwhaViewInvenJangbi = true;

                // Same shared shoes sprite.
                JanbiImage.sprite = ImageManager.Instance.Shoes;

                // Name ladder on Inven_shoesMaxLevel.
                if (DataManager.Instance.Inven_shoesMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                }
                else if (DataManager.Instance.Inven_shoesMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                }
                else if (DataManager.Instance.Inven_shoesMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                }
                else if (DataManager.Instance.Inven_shoesMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + " " + DataManager.Instance.Inven_shoesName;
                };

                // Reads the Inven_shoes level pair.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.Inven_shoesCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_shoesMaxLevel.ToString() + ")";


                // Example: Inven_shoesMiss 10 at level 12 gives 144 * 0.01 + 1 = 2.44, so 24.4,
                // shown as 24.
                Jangbi_Content1.text = "회피 : " + (DataManager.Instance.Inven_shoesMiss * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0");

                // Inven_shoesAddEffectCount must be at least as long as
                // Inven_shoesAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.Inven_shoesAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_shoesAddEffectCount[i] != 0)
                    {
                        // Uses the same 0 to 6 shoes table, with percentages at codes 1 and 2.
                        switch (DataManager.Instance.Inven_shoesAddEffectNumber[i])
                        {
                            case 0:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 1:
                                // Unscaled percentage.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.Inven_shoesAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 2:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.Inven_shoesAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += ("공격력" + " +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("방어력" + " +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 6:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.Inven_shoesAddEffectCount[i] * (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                        }
                    }

                }

                // An empty Inven_shoesName shows NoJangbi_OB.
                if (DataManager.Instance.Inven_shoesName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on the Inven_shoes pair.
                if (DataManager.Instance.Inven_shoesCurrentLevel >= DataManager.Instance.Inven_shoesMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are shown for Inven shoes.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                break;

            case "ring1":
                // ring1 is number 5 and the amulet is 4. The numbers follow the order of the slot
                // arrays, not the order of these cases.
                DataManager.Instance.Jangbi_Change_number = 5;

                // Equipped-row selection.
                DataManager.Instance.GangwhaViewUseJangbi = true;

                // ring1 always shows RIng[0].
                JanbiImage.sprite = ImageManager.Instance.RIng[0];

                // Name ladder on ring1MaxLevel.
                if (DataManager.Instance.ring1MaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name + "</Color>";
                }
                else if (DataManager.Instance.ring1MaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name + "</Color>";
                }
                else if (DataManager.Instance.ring1MaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name + "</Color>";
                }
                else if (DataManager.Instance.ring1MaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.ring1CurrentLevel.ToString() + " " + DataManager.Instance.ring1Name;
                };

                // Reads ring1CurrentLevel and ring1MaxLevel.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.ring1CurrentLevel.ToString() + "/" + DataManager.Instance.ring1MaxLevel.ToString() + ")";


                // Rings have no base-stat block, so Jangbi_Content1 is emptied here. Without this
                // it would keep the text of the previously selected item.
                Jangbi_Content1.text = string.Empty;

                // ring1AddEffectCount must be at least as long as ring1AddEffectNumber.
                for (int i = 0; i < DataManager.Instance.ring1AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.ring1AddEffectCount[i] != 0)
                    {
                        // Ring table, 0 to 7, shared by ring1, ring2 and the amulet. Codes 0 to 4
                        // are scaled, code 5 is the unscaled one-decimal entry with a minus sign,
                        // and codes 6 and 7 are percentages.
                        switch (DataManager.Instance.ring1AddEffectNumber[i])
                        {
                            case 0:
                                // Example: a count of 5 at ring1CurrentLevel 6 gives a factor of
                                // 1.36, so 6.8, shown as +7.
                                Jangbi_Content2.text += "공격력" + " +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.ring1AddEffectCount[i] * (DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                // Code 5 is not scaled by the ring level.
                                Jangbi_Content2.text += "공격속도" + " -" + DataManager.Instance.ring1AddEffectCount[i].ToString("f1") + "\n";
                                break;
                            case 6:
                                // Codes 6 and 7 print the raw count with %.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.ring1AddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 7:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.ring1AddEffectCount[i].ToString("n0") + "%\n";
                                break;

                        }
                    }

                }

                // An empty ring1Name shows NoJangbi_OB.
                if (DataManager.Instance.ring1Name == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on ring1CurrentLevel against ring1MaxLevel.
                if (DataManager.Instance.ring1CurrentLevel >= DataManager.Instance.ring1MaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are hidden for the equipped ring1.
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                break;

            case "Inven_ring1":
                // Number 5, shared with the ring1 case.
                DataManager.Instance.Jangbi_Change_number = 5;

                // Inven-side flag.
                DataManager.Instance.GangwhaViewInvenJangbi = true;

                // Same RIng[0] sprite as the equipped ring1.
                JanbiImage.sprite = ImageManager.Instance.RIng[0];

                // Reads the Inven_ring fields, without a 1 in the name, which are the same fields
                // slot 5 of the Inven row uses.
                if (DataManager.Instance.Inven_ringMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";
                }
                else if (DataManager.Instance.Inven_ringMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";
                }
                else if (DataManager.Instance.Inven_ringMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";
                }
                else if (DataManager.Instance.Inven_ringMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + " " + DataManager.Instance.Inven_ringName;
                };
                
                // Reads Inven_ringCurrentLevel and Inven_ringMaxLevel.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.Inven_ringCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_ringMaxLevel.ToString() + ")";


                // No base-stat block for rings, so the first block is emptied.
                Jangbi_Content1.text = string.Empty;

                // Inven_ringAddEffectCount must be at least as long as Inven_ringAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.Inven_ringAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_ringAddEffectCount[i] != 0)
                    {
                        // Uses the same 0 to 7 ring table.
                        switch (DataManager.Instance.Inven_ringAddEffectNumber[i])
                        {
                            case 0:
                                // Example: a count of 3 at Inven_ringCurrentLevel 10 gives a
                                // factor of 2 and shows +6.
                                Jangbi_Content2.text += "공격력" + " +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.Inven_ringAddEffectCount[i] * (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                // Unscaled one-decimal entry.
                                Jangbi_Content2.text += "공격속도" + " -" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("f1") + "\n";
                                break;
                            case 6:
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 7:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.Inven_ringAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                        }
                    }

                }

                // An empty Inven_ringName shows NoJangbi_OB.
                if (DataManager.Instance.Inven_ringName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on the Inven_ring pair.
                if (DataManager.Instance.Inven_ringCurrentLevel >= DataManager.Instance.Inven_ringMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are shown for the Inven ring.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                break;

            case "ring2":
                // ring2 is number 6, the last slot index.
                DataManager.Instance.Jangbi_Change_number = 6;

                // Equipped-row selection.
                DataManager.Instance.GangwhaViewUseJangbi = true;

                // ring2 always shows RIng[1].
                JanbiImage.sprite = ImageManager.Instance.RIng[1];

                // Name ladder on ring2MaxLevel.
                if (DataManager.Instance.ring2MaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name + "</Color>";
                }
                else if (DataManager.Instance.ring2MaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name + "</Color>";
                }
                else if (DataManager.Instance.ring2MaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name + "</Color>";
                }
                else if (DataManager.Instance.ring2MaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.ring2CurrentLevel.ToString() + " " + DataManager.Instance.ring2Name;
                };

                // Reads ring2CurrentLevel and ring2MaxLevel.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.ring2CurrentLevel.ToString() + "/" + DataManager.Instance.ring2MaxLevel.ToString() + ")";


                // The first block is emptied because rings have no base stats.
                Jangbi_Content1.text = string.Empty;

                // ring2AddEffectCount must be at least as long as ring2AddEffectNumber.
                for (int i = 0; i < DataManager.Instance.ring2AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.ring2AddEffectCount[i] != 0)
                    {
                        // Uses the 0 to 7 ring table.
                        switch (DataManager.Instance.ring2AddEffectNumber[i])
                        {
                            case 0:
                                // Scaled by the ring2 level factor.
                                Jangbi_Content2.text += "공격력" + " +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.ring2AddEffectCount[i] * (DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                // Example: a count of 0.4 prints as -0.4 at any level, since this
                                // entry is not scaled.
                                Jangbi_Content2.text += "공격속도" + " -" + DataManager.Instance.ring2AddEffectCount[i].ToString("f1") + "\n";
                                break;
                            case 6:
                                // Raw count followed by %.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.ring2AddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 7:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.ring2AddEffectCount[i].ToString("n0") + "%\n";
                                break;

                        }
                    }

                }

                // An empty ring2Name shows NoJangbi_OB.
                if (DataManager.Instance.ring2Name == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on ring2CurrentLevel against ring2MaxLevel.
                if (DataManager.Instance.ring2CurrentLevel >= DataManager.Instance.ring2MaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are hidden for the equipped ring2.
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                break;

            case "Inven_ring2":
                // Number 6, shared with the ring2 case.
                DataManager.Instance.Jangbi_Change_number = 6;

                // Inven-side flag.
                DataManager.Instance.GangwhaViewInvenJangbi = true;

                // Same RIng[1] sprite as the equipped ring2.
                JanbiImage.sprite = ImageManager.Instance.RIng[1];

                // Name ladder on Inven_ring2MaxLevel.
                if (DataManager.Instance.Inven_ring2MaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                }
                else if (DataManager.Instance.Inven_ring2MaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                }
                else if (DataManager.Instance.Inven_ring2MaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                }
                else if (DataManager.Instance.Inven_ring2MaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + " " + DataManager.Instance.Inven_ring2Name;
                };

                // Reads the Inven_ring2 level pair.
                Jangbi_GanghwaContent.text =  "강화 (" + DataManager.Instance.Inven_ring2CurrentLevel.ToString() + "/" + DataManager.Instance.Inven_ring2MaxLevel.ToString() + ")";


                // No base-stat block, so the first block is emptied.
                Jangbi_Content1.text = string.Empty;

                // Inven_ring2AddEffectCount must be at least as long as
                // Inven_ring2AddEffectNumber.
                for (int i = 0; i < DataManager.Instance.Inven_ring2AddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_ring2AddEffectCount[i] != 0)
                    {
                        // Uses the 0 to 7 ring table.
                        switch (DataManager.Instance.Inven_ring2AddEffectNumber[i])
                        {
                            case 0:
                                // Scaled by the Inven_ring2 level factor.
                                Jangbi_Content2.text += "공격력" + " +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.Inven_ring2AddEffectCount[i] * (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                Jangbi_Content2.text += "공격속도" + " -" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("f1") + "\n";
                                break;
                            case 6:
                                // Example: a count of 15 prints +15% regardless of level.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 7:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.Inven_ring2AddEffectCount[i].ToString("n0") + "%\n";
                                break;

                        }
                    }

                }

                // An empty Inven_ring2Name shows NoJangbi_OB.
                if (DataManager.Instance.Inven_ring2Name == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on the Inven_ring2 pair.
                if (DataManager.Instance.Inven_ring2CurrentLevel >= DataManager.Instance.Inven_ring2MaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are shown for Inven ring2.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                break;

            case "amulet":
                // Amulet is number 4, the same index as its slot in the image arrays.
                DataManager.Instance.Jangbi_Change_number = 4;

                // Equipped-row selection.
                DataManager.Instance.GangwhaViewUseJangbi = true;

                // Shows the single amulet sprite.
                JanbiImage.sprite = ImageManager.Instance.Amulet;

                // Name ladder on amuletMaxLevel.
                if (DataManager.Instance.amuletMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName + "</Color>";
                }
                else if (DataManager.Instance.amuletMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName + "</Color>";
                }
                else if (DataManager.Instance.amuletMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName + "</Color>";
                }
                else if (DataManager.Instance.amuletMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.amuletCurrentLevel.ToString() + " " + DataManager.Instance.amuletName;
                };

                // Reads amuletCurrentLevel and amuletMaxLevel.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.amuletCurrentLevel.ToString() + "/" + DataManager.Instance.amuletMaxLevel.ToString() + ")";


                // The amulet has no base-stat block, so the first block is emptied.
                Jangbi_Content1.text = string.Empty;

                // amuletAddEffectCount must be at least as long as amuletAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.amuletAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.amuletAddEffectCount[i] != 0)
                    {
                        // The amulet uses the same 0 to 7 table as the rings.
                        switch (DataManager.Instance.amuletAddEffectNumber[i])
                        {
                            case 0:
                                // Example: a count of 8 at amuletCurrentLevel 15 gives 225 * 0.01
                                // + 1 = 3.25, so 26.
                                Jangbi_Content2.text += "공격력" + " +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.amuletAddEffectCount[i] * (DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                // Unscaled one-decimal entry with a minus sign.
                                Jangbi_Content2.text += "공격속도" + " -" + DataManager.Instance.amuletAddEffectCount[i].ToString("f1") + "\n";
                                break;
                            case 6:
                                // Raw count followed by %.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.amuletAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 7:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.amuletAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                        }
                    }

                }

                // An empty amuletName shows NoJangbi_OB.
                if (DataManager.Instance.amuletName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on amuletCurrentLevel against amuletMaxLevel.
                if (DataManager.Instance.amuletCurrentLevel >= DataManager.Instance.amuletMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are hidden for the equipped amulet.
                Change_OB.SetActive(false);
                Delete_OB.SetActive(false);
                break;

            case "Inven_amulet":
                // Number 4, shared with the amulet case.
                DataManager.Instance.Jangbi_Change_number = 4;

                // Inven-side flag.
                DataManager.Instance.GangwhaViewInvenJangbi = true;

                // Same shared amulet sprite.
                JanbiImage.sprite = ImageManager.Instance.Amulet;

                // Name ladder on Inven_amuletMaxLevel.
                if (DataManager.Instance.Inven_amuletMaxLevel == 10)
                {
                    Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                }
                else if (DataManager.Instance.Inven_amuletMaxLevel == 20)
                {
                    Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                }
                else if (DataManager.Instance.Inven_amuletMaxLevel == 30)
                {
                    Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                }
                else if (DataManager.Instance.Inven_amuletMaxLevel == 50)
                {
                    Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                }
                else
                {
                    Jangbi_name.text = "+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + " " + DataManager.Instance.Inven_amuletName;
                };

                // Reads the Inven_amulet level pair.
                Jangbi_GanghwaContent.text = "강화 (" + DataManager.Instance.Inven_amuletCurrentLevel.ToString() + "/" + DataManager.Instance.Inven_amuletMaxLevel.ToString() + ")";


                // The first block is emptied, as for the equipped amulet.
                Jangbi_Content1.text = string.Empty;

                // Inven_amuletAddEffectCount must be at least as long as
                // Inven_amuletAddEffectNumber.
                for (int i = 0; i < DataManager.Instance.Inven_amuletAddEffectNumber.Length; i++)
                {
                    if (DataManager.Instance.Inven_amuletAddEffectCount[i] != 0)
                    {
                        // Uses the 0 to 7 ring-and-amulet table.
                        switch (DataManager.Instance.Inven_amuletAddEffectNumber[i])
                        {
                            case 0:
                                // Example: at Inven_amuletCurrentLevel 50 the factor is 26, so a
                                // count of 2 shows +52.
                                Jangbi_Content2.text += "공격력" + " +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 1:
                                Jangbi_Content2.text += "방어력" + " +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0") + "\n";
                                break;
                            case 2:
                                Jangbi_Content2.text += ("회피력" + " +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 3:
                                Jangbi_Content2.text += ("치명타" + " +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 4:
                                Jangbi_Content2.text += ("체력" + " +" + (DataManager.Instance.Inven_amuletAddEffectCount[i] * (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel * 0.01f + 1)).ToString("n0")) + "\n";
                                break;
                            case 5:
                                // Unscaled one-decimal entry.
                                Jangbi_Content2.text += "공격속도" + " -" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("f1") + "\n";
                                break;
                            case 6:
                                // Raw count followed by %.
                                Jangbi_Content2.text += "추가골드 획득" + " +" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("n0") + "%\n";
                                break;
                            case 7:
                                Jangbi_Content2.text += "추가경험치 획득" + " +" + DataManager.Instance.Inven_amuletAddEffectCount[i].ToString("n0") + "%\n";
                                break;

                        }
                    }

                }

                // An empty Inven_amuletName shows NoJangbi_OB.
                if (DataManager.Instance.Inven_amuletName == string.Empty)
                {
                    NoJangbi_OB.SetActive(true);
                }
                else
                {
                    NoJangbi_OB.SetActive(false);
                }

                // Cap check on the Inven_amulet pair.
                if (DataManager.Instance.Inven_amuletCurrentLevel >= DataManager.Instance.Inven_amuletMaxLevel)
                {
                    Ganghwa_OB.SetActive(false);
                }
                else
                {
                    Ganghwa_OB.SetActive(true);
                }

                // Both action objects are shown for the Inven amulet, the last of the fourteen
                // cases.
                Change_OB.SetActive(true);
                Delete_OB.SetActive(true);
                break;
        }
    }
}
