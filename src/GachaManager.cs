/*
 * Sells one equipment draw for 7 gems and reveals the result in stages. Gacha_Button spends the
 * gems and calls Gacha_random. Gacha_random rolls one of seven categories and a grade, writes the
 * new item into that category's Inven_ fields on the DataManager singleton, and sets the result
 * sprite, background tint and name label. The panel then opens with a closed box. Box_Open swaps
 * it for the opened box, and one second later GachaOpen grows the result window from zero scale.
 * Because the result UI is filled before the panel is shown, the window already holds the new item
 * when it appears.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Every method uses the serialized references below, the DataManager, SoundManager and
/// ImageManager singletons, and GetComponent&lt;Image&gt;() results without checking them, so each
/// reference must be assigned in the Inspector.
/// </summary>
public class GachaManager : MonoBehaviour
{

    /// <summary>
    /// Needs an Image component: Gacha_random tints it with a half-transparent colour that depends
    /// on the grade drawn.
    /// </summary>
    public GameObject Gacha_Jangbi_BG_Image;
    /// <summary>
    /// Needs an Image component whose sprite Gacha_random replaces with the drawn item's picture.
    /// </summary>
    public GameObject Gacha_Jangbi_Image;
    /// <summary>
    /// Receives a "+level name" string wrapped in a rich-text color tag, so Rich Text must be
    /// enabled on this Text or the tags show up literally.
    /// </summary>
    public Text GachaName_Text;
    /// <summary>
    /// Shown by Gacha_Button after a successful roll and hidden by the close button.
    /// </summary>
    public GameObject GachaPanel;
    /// <summary>
    /// Only its scale is driven here: 0 while hidden, tweened to 1 by GachaOpen.
    /// </summary>
    public GameObject GachaWindow;
    /// <summary>
    /// The closed box shown when the panel opens; Box_Open hides it and Gacha_Button re-shows it on
    /// the next paid draw.
    /// </summary>
    public GameObject Box;
    /// <summary>
    /// The opened box visible during the one-second wait between Box_Open and GachaOpen.
    /// </summary>
    public GameObject BoxOpen;

    /// <summary>
    /// Holds the last rolled category, 0 to 6. Judging by the fields each case writes, the order is
    /// weapon, shield, armor, shoes, ring, amulet, ring2. It is overwritten on every roll and is
    /// not read in this class.
    /// </summary>
    public int tempList;

    void OnEnable()
    {
        // Shrinks the window each time the component is enabled, so the result is never visible
        // before the box is opened, even if the last draw was left at scale 1.
        GachaWindow.transform.DOScale(0, 0.1f);
    }
    public void GachaPanel_Close_Button()
    {
        // Shrinks the window as well as hiding the panel, so the next reveal starts from scale 0
        // again.
        SoundManager.Instance.PlaySound("button");
        GachaWindow.transform.DOScale(0, 0.1f);
        GachaPanel.SetActive(false);
    }

    public void Gacha_Button()
    {
        SoundManager.Instance.PlaySound("button");
        // The check uses >=, so a balance of exactly 7 is enough and leaves 0. With less than 7,
        // nothing is deducted and nothing is rolled.
        if (DataManager.Instance.dia >= 7)
        {
            // The cost is taken before rolling. A roll that throws partway, for example on a bad
            // data cell, still leaves the gems spent.
            DataManager.Instance.dia -= 7;
            // Runs before the panel is activated, so the sprite, colour and label already show the
            // new item when the panel appears.
            Gacha_random();
            GachaPanel.SetActive(true);
            // Re-shows the closed box, which Box_Open hid during the previous draw.
            Box.SetActive(true);
        }
        else
        {
            // Tells the player there are not enough gems; no state changes.
            DataManager.Instance.MessageBox("보석이 부족합니다.\n상점에서 획득하거나 구매하세요.");
        }
    }

    public void Box_Open()
    {
        SoundManager.Instance.PlaySound("button");
        // Swapping the closed box for the open one gives a visual step before the result appears.
        Box.SetActive(false);
        BoxOpen.SetActive(true);
        // Invoke looks the method up by its string name. Renaming GachaOpen without updating this
        // string silently stops the reveal. Each call schedules its own GachaOpen one second
        // later.
        Invoke("GachaOpen", 1f);

    }

    void GachaOpen()
    {
        // A different sound from the button clicks marks the moment the result is revealed.
        SoundManager.Instance.PlaySound("good");
        BoxOpen.SetActive(false);
        // Grows the window from whatever scale it has, normally the 0 set by OnEnable or the close
        // button, to full size over half a second.
        GachaWindow.transform.DOScale(1, 0.5f);
    }


    /// <summary>
    /// Builds one random item and shows it. Steps: pick a category, pick a grade with the same
    /// 65/30/5 split in every category, copy name and max level from that category's data table,
    /// derive the scaled base stats, and draw the bonus effects. Each call replaces the category's
    /// whole Inven_ set, including fresh effect arrays, so no values carry over from an earlier
    /// item in that slot.
    /// </summary>
    public void Gacha_random()
    {
        // The int overload excludes the upper bound, so the result is 0 to 6 and each category has
        // a 1 in 7 chance.
        tempList = Random.Range(0, 7);
        switch (tempList)
        {
            //무기
            case 0:
                // Picks one of six weapon families, 0 to 5. Only the weapon category has this
                // second roll; every other category indexes its table by grade alone.
                int weaponListNum = Random.Range(0, 6);
                // A value from 0 to 9999. The thresholds below split it into 6500 values for grade
                // 2, 3000 for grade 3 and 500 for grade 4, which is 65%, 30% and 5%.
                int rankChecker = Random.Range(0, 10000);

                int numbertemp = 0;


                // The grade number is both the data-table row offset and the number of effect
                // rolls. Each branch also posts an InfoMessage in the same colour the label uses
                // for that grade.
                if (rankChecker < 6500)
                {
                    numbertemp = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">레어등급 무기 획득</Color>");
                }
                else if (rankChecker < 9500)
                {
                    numbertemp = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">용사급 무기 획득</Color>");
                }
                else
                {
                    numbertemp = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">영웅급 무기 획득</Color>");
                }


                // weaponData holds five rows per family, with the grade as the offset inside the
                // block. For example, family 3 at grade 4 reads row 3*5+4 = 19. The highest row
                // reached is 5*5+4 = 29, so the table needs at least 30 rows.
                DataManager.Instance.Inven_weaponName = DataManager.Instance.weaponData[(weaponListNum * 5) + numbertemp, 0];
                // The sprite index equals the data row, so ImageManager.Weapon must be ordered
                // exactly like weaponData.
                DataManager.Instance.Inven_weaponImageNumber = (weaponListNum * 5) + numbertemp;
                // int.Parse throws FormatException if this cell is not a plain integer, which
                // aborts the roll after the gems were already spent.
                DataManager.Instance.Inven_weaponMaxLevel = int.Parse(DataManager.Instance.weaponData[(weaponListNum * 5) + numbertemp, 1]);
                // Every drawn item starts at +0, and the label below shows this value.
                DataManager.Instance.Inven_weaponCurrentLevel = 0;
                // Column 2 is a per-level base and column 3 a per-level spread, both multiplied by
                // playerBestLevel. With base 10, spread 2 and level 5, the minimum is 50 - 10 =
                // 40.
                DataManager.Instance.Inven_weaponAttackMin = float.Parse(DataManager.Instance.weaponData[(weaponListNum * 5) + numbertemp, 2]) * DataManager.Instance.playerBestLevel - float.Parse(DataManager.Instance.weaponData[(weaponListNum * 5) + numbertemp, 3]) * DataManager.Instance.playerBestLevel;
                // Uses the same terms as the minimum but adds the spread. With the numbers above
                // the maximum is 50 + 10 = 60, so the range is centred on base times level.
                DataManager.Instance.Inven_weaponAttackMax = float.Parse(DataManager.Instance.weaponData[(weaponListNum * 5) + numbertemp, 2]) * DataManager.Instance.playerBestLevel + float.Parse(DataManager.Instance.weaponData[(weaponListNum * 5) + numbertemp, 3]) * DataManager.Instance.playerBestLevel;
                // One tenth of the scaled base. With base 10 and level 5 this is 5.
                DataManager.Instance.Inven_weaponCritical = (float.Parse(DataManager.Instance.weaponData[(weaponListNum * 5) + numbertemp, 2]) * DataManager.Instance.playerBestLevel) / 10f;
                // Attack speed comes straight from column 4 and, unlike the other stats, is not
                // scaled by playerBestLevel.
                DataManager.Instance.Inven_weaponAttackSpeed = float.Parse(DataManager.Instance.weaponData[(weaponListNum * 5) + numbertemp, 4]);
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Weapon[DataManager.Instance.Inven_weaponImageNumber];
                // Colours the background and label by grade. The background alpha of 100 out of
                // 255 keeps the tint partly transparent, and each label colour matches that
                // grade's InfoMessage.
                switch (numbertemp)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        // Builds "+0 Name" because the current level was just set to 0.
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_weaponCurrentLevel + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_weaponCurrentLevel + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_weaponCurrentLevel + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_weaponCurrentLevel + " " + DataManager.Instance.Inven_weaponName + "</Color>";
                        break;
                }

                if (numbertemp != 0)
                {
                    // Bonus effects roll once per grade step: rare (2) gets 2 effects, brave (3)
                    // gets 3, heroic (4) gets 4. The effect arrays must hold at least 4 entries.
                    DataManager.Instance.Inven_weaponAddEffectNumber = new int[4];
                    DataManager.Instance.Inven_weaponAddEffectCount = new float[4];
                    // The loop fills only the first numbertemp slots. A grade 2 weapon gets
                    // effects in slots 0 and 1, and slots 2 and 3 keep their default 0 and 0f.
                    for (int i = 0; i < numbertemp; i++)
                    {
                        // Weapons use nine effect ids, 0 to 8. The same id means a different value
                        // range in each category, so these ids have to be read per category.
                        int TempAddeffectNum = Random.Range(0, 9);
                        DataManager.Instance.Inven_weaponAddEffectNumber[i] = TempAddeffectNum;
                        switch (TempAddeffectNum)
                        {
                            case 0:
                                // Draws from 1 up to playerBestLevel. When the int overload is
                                // used the bound is excluded: at level 10 this gives 1 to 9.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 1:
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 2:
                                // The cast forces the int overload, halving the level and
                                // truncating it. At level 9 the bound is 4, giving 1 to 3.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                                break;
                            case 3:
                                // A fixed value that does not depend on level or any roll.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = (0.1f);
                                break;
                            case 4:
                                // Both bounds are int literals, so the int overload applies and
                                // the result is 1 or 2.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 5:
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 6:
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 7:
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 8:
                                // The bound is twenty times the level. At level 5 the bound is
                                // 100, so the int overload yields 1 to 99.
                                DataManager.Instance.Inven_weaponAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                                break;

                            default:
                                break;
                        }
                    }
                }

                break;
            case 1:

                // Shields have no family roll, so the grade alone picks the row.
                int rankChecker2 = Random.Range(0, 10000);

                int numbertemp2 = 0;

                if (rankChecker2 < 6500)
                {
                    numbertemp2 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">레어등급 방패 획득</Color>");
                }
                else if (rankChecker2 < 9500)
                {
                    numbertemp2 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">용사급 방패 획득</Color>");
                }
                else
                {
                    numbertemp2 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">영웅급 방패 획득</Color>");
                }

                // Rows are indexed directly by grade. Only rows 2 to 4 are ever drawn here, and
                // the table needs at least 5 rows.
                DataManager.Instance.Inven_shieldName = DataManager.Instance.shieldData[numbertemp2, 0];
                DataManager.Instance.Inven_shieldMaxLevel = int.Parse(DataManager.Instance.shieldData[numbertemp2, 1]);
                DataManager.Instance.Inven_shieldCurrentLevel = 0;
                // Defense is column 2 times playerBestLevel. With column 2 at 4 and level 10 this
                // is 40.
                DataManager.Instance.Inven_shieldDefense = float.Parse(DataManager.Instance.shieldData[numbertemp2, 2]) * DataManager.Instance.playerBestLevel;
                // Attack is one fifth of that defense. With the example above it is 8.
                DataManager.Instance.Inven_shieldAttack = (float.Parse(DataManager.Instance.shieldData[numbertemp2, 2]) * DataManager.Instance.playerBestLevel) / 5f;
                // Shields share one sprite whatever the grade, so only the background tint tells
                // the grades apart.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Shield;
                switch (numbertemp2)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shieldCurrentLevel + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shieldCurrentLevel + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shieldCurrentLevel + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shieldCurrentLevel + " " + DataManager.Instance.Inven_shieldName + "</Color>";
                        break;
                }

                // A grade 2 to 4 shield gets two to four effects in arrays of four.
                if (numbertemp2 != 0)
                {
                    DataManager.Instance.Inven_shieldAddEffectNumber = new int[4];
                    DataManager.Instance.Inven_shieldAddEffectCount = new float[4];
                    for (int i = 0; i < numbertemp2; i++)
                    {
                        // Shields use seven effect ids, 0 to 6, and map them to value ranges
                        // differently from weapons.
                        int TempAddeffectNum = Random.Range(0, 7);
                        DataManager.Instance.Inven_shieldAddEffectNumber[i] = TempAddeffectNum;
                        switch (TempAddeffectNum)
                        {
                            case 0:
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 1:
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 2:
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 3:
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 4:
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 5:
                                // The cast forces integer halving of the level. At level 7 the
                                // bound is 3, giving 1 or 2.
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                                break;
                            case 6:
                                // The largest shield range, up to just under twenty times the
                                // level, belongs to id 6 here.
                                DataManager.Instance.Inven_shieldAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                                break;
                            default:
                                break;
                        }
                    }
                }
                break;
            case 2:


                // Grades armor with the same 65/30/5 split on 0 to 9999.
                int rankChecker3 = Random.Range(0, 10000);

                int numbertemp3 = 0;

                if (rankChecker3 < 6500)
                {
                    numbertemp3 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">레어등급 갑옷 획득</Color>");
                }
                else if (rankChecker3 < 9500)
                {
                    numbertemp3 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">용사급 갑옷 획득</Color>");
                }
                else
                {
                    numbertemp3 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">영웅급 갑옷 획득</Color>");
                }

                // Like shields, armor rows are indexed by grade alone, and only rows 2 to 4 are
                // read.
                DataManager.Instance.Inven_armorName = DataManager.Instance.armorData[numbertemp3, 0];
                DataManager.Instance.Inven_armorMaxLevel = int.Parse(DataManager.Instance.armorData[numbertemp3, 1]);
                DataManager.Instance.Inven_armorCurrentLevel = 0;
                // Defense is column 2 times playerBestLevel.
                DataManager.Instance.Inven_armorDefense = float.Parse(DataManager.Instance.armorData[numbertemp3, 2]) * DataManager.Instance.playerBestLevel;
                // HP is half the scaled defense. With column 2 at 6 and level 10, defense is 60
                // and HP is 30.
                DataManager.Instance.Inven_armorHp = (float.Parse(DataManager.Instance.armorData[numbertemp3, 2]) * DataManager.Instance.playerBestLevel) / 2f;
                // Armor uses one fixed sprite for all grades.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Armor;
                switch (numbertemp3)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_armorCurrentLevel + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_armorCurrentLevel + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_armorCurrentLevel + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_armorCurrentLevel + " " + DataManager.Instance.Inven_armorName + "</Color>";
                        break;
                }

                if (numbertemp3 != 0)
                {
                    // A grade 2 to 4 armor gets two to four effects, drawn from seven ids.
                    DataManager.Instance.Inven_armorAddEffectNumber = new int[4];
                    DataManager.Instance.Inven_armorAddEffectCount = new float[4];
                    for (int i = 0; i < numbertemp3; i++)
                    {
                        int TempAddeffectNum = Random.Range(0, 7);
                        DataManager.Instance.Inven_armorAddEffectNumber[i] = TempAddeffectNum;
                        switch (TempAddeffectNum)
                        {
                            case 0:
                                // For armor, id 0 carries the largest range, up to just under
                                // twenty times the level, whereas shields and shoes put that range
                                // on id 6.
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                                break;
                            case 1:
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 2:
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 3:
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 4:
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 5:
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 6:
                                // Half the level, truncated by the cast, is the exclusive bound.
                                // At level 4 the bound is 2, so the value is 1.
                                DataManager.Instance.Inven_armorAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                                break;

                            default:
                                break;
                        }
                    }
                }

                break;
            case 3:

                // Grades shoes with the same 65/30/5 split on 0 to 9999.
                int rankChecker4 = Random.Range(0, 10000);

                int numbertemp4 = 0;

                if (rankChecker4 < 6500)
                {
                    numbertemp4 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">레어등급 신발 획득</Color>");
                }
                else if (rankChecker4 < 9500)
                {
                    numbertemp4 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">용사급 신발 획득</Color>");
                }
                else
                {
                    numbertemp4 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">영웅급 신발 획득</Color>");
                }

                // Shoe rows are indexed by grade alone.
                DataManager.Instance.Inven_shoesName = DataManager.Instance.shoesData[numbertemp4, 0];
                DataManager.Instance.Inven_shoesMaxLevel = int.Parse(DataManager.Instance.shoesData[numbertemp4, 1]);
                DataManager.Instance.Inven_shoesCurrentLevel = 0;
                // Shoes get a single base stat, column 2 times playerBestLevel, stored as the miss
                // value.
                DataManager.Instance.Inven_shoesMiss = float.Parse(DataManager.Instance.shoesData[numbertemp4, 2]) * DataManager.Instance.playerBestLevel;
                // Shoes use one fixed sprite for all grades.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Shoes;
                switch (numbertemp4)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shoesCurrentLevel + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shoesCurrentLevel + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shoesCurrentLevel + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shoesCurrentLevel + " " + DataManager.Instance.Inven_shoesName + "</Color>";
                        break;
                }

                if (numbertemp4 != 0)
                {
                    // A grade 2 to 4 pair of shoes gets two to four effects.
                    DataManager.Instance.Inven_shoesAddEffectNumber = new int[4];
                    DataManager.Instance.Inven_shoesAddEffectCount = new float[4];
                    for (int i = 0; i < numbertemp4; i++)
                    {
                        // Shoes use seven effect ids, 0 to 6. Their fixed 1-or-2 rolls sit on ids
                        // 1 and 2, unlike shields and armor, where they sit on 2 and 3.
                        int TempAddeffectNum = Random.Range(0, 7);
                        DataManager.Instance.Inven_shoesAddEffectNumber[i] = TempAddeffectNum;
                        switch (TempAddeffectNum)
                        {
                            case 0:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 1:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 2:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, 3);
                                break;
                            case 3:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 4:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                                break;
                            case 5:
                                // The cast halves the level with truncation before it is used as
                                // the exclusive bound.
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                                break;
                            case 6:
                                DataManager.Instance.Inven_shoesAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                                break;
                            default:
                                break;
                        }
                    }
                }
                break;
            case 4:

                // Grades rings with the same 65/30/5 split on 0 to 9999.
                int rankChecker5 = Random.Range(0, 10000);

                int numbertemp5 = 0;

                if (rankChecker5 < 6500)
                {
                    numbertemp5 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">레어등급 반지 획득</Color>");
                }
                else if (rankChecker5 < 9500)
                {
                    numbertemp5 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">용사급 반지 획득</Color>");
                }
                else
                {
                    numbertemp5 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">영웅급 반지 획득</Color>");
                }

                // Rings store only name, max level and +0. They have no base stat, so their value
                // comes entirely from the effects below.
                DataManager.Instance.Inven_ringName = DataManager.Instance.ringData[numbertemp5, 0];
                DataManager.Instance.Inven_ringMaxLevel = int.Parse(DataManager.Instance.ringData[numbertemp5, 1]);
                DataManager.Instance.Inven_ringCurrentLevel = 0;
                // Rings and ring2 share ImageManager.Instance.RIng: index 0 here and index 1 for
                // ring2.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.RIng[0];
                switch (numbertemp5)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ringCurrentLevel + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ringCurrentLevel + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ringCurrentLevel + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ringCurrentLevel + " " + DataManager.Instance.Inven_ringName + "</Color>";
                        break;
                }

                // Accessories get one more effect than their grade: 3, 4 or 5. The arrays hold 5
                // so the heroic case fits; a rare ring leaves slots 3 and 4 at 0 and 0f.
                DataManager.Instance.Inven_ringAddEffectNumber = new int[5];
                DataManager.Instance.Inven_ringAddEffectCount = new float[5];
                for (int i = 0; i < numbertemp5 + 1; i++)
                {
                    // Rings, amulets and ring2 share one eight-id table, 0 to 7, with the same
                    // value rule for each id.
                    int TempAddeffectNum = Random.Range(0, 8);
                    DataManager.Instance.Inven_ringAddEffectNumber[i] = TempAddeffectNum;
                    switch (TempAddeffectNum)
                    {
                        case 0:
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 1:
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 2:
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 3:
                            // The cast halves the level with truncation. At level 11 the bound is
                            // 5, giving 1 to 4.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                            break;
                        case 4:
                            // The widest accessory range, up to just under twenty times the level,
                            // is on id 4.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                            break;
                        case 5:
                            // Id 5 is a fixed 0.1f, like weapon id 3.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = (0.1f);
                            break;
                        case 6:
                            // Ids 6 and 7 both give 1 or 2, because the int overload excludes 3.
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            DataManager.Instance.Inven_ringAddEffectCount[i] = Random.Range(1, 3);
                            break;

                        default:
                            break;
                    }
                }
                break;

            case 5:
                // Grades amulets with the same 65/30/5 split on 0 to 9999.
                int rankChecker6 = Random.Range(0, 10000);

                int numbertemp6 = 0;

                if (rankChecker6 < 6500)
                {
                    numbertemp6 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">레어등급 목걸이 획득</Color>");
                }
                else if (rankChecker6 < 9500)
                {
                    numbertemp6 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">용사급 목걸이 획득</Color>");
                }
                else
                {
                    numbertemp6 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">영웅급 목걸이 획득</Color>");
                }

                // Amulets, like rings, carry no base stat: only name, max level and +0.
                DataManager.Instance.Inven_amuletName = DataManager.Instance.amuletData[numbertemp6, 0];
                DataManager.Instance.Inven_amuletMaxLevel = int.Parse(DataManager.Instance.amuletData[numbertemp6, 1]);
                DataManager.Instance.Inven_amuletCurrentLevel = 0;
                // Amulets use one fixed sprite for all grades.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.Amulet;
                switch (numbertemp6)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_amuletCurrentLevel + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_amuletCurrentLevel + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_amuletCurrentLevel + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_amuletCurrentLevel + " " + DataManager.Instance.Inven_amuletName + "</Color>";
                        break;
                }

                // Sized for five effects; the loop fills grade + 1 of them, 3 to 5.
                DataManager.Instance.Inven_amuletAddEffectNumber = new int[5];
                DataManager.Instance.Inven_amuletAddEffectCount = new float[5];
                for (int i = 0; i < numbertemp6 + 1; i++)
                {
                    // Uses the same eight-id accessory table as rings, so any change to one table
                    // should be mirrored in the others for the three accessories to stay
                    // consistent.
                    int TempAddeffectNum = Random.Range(0, 8);
                    DataManager.Instance.Inven_amuletAddEffectNumber[i] = TempAddeffectNum;
                    switch (TempAddeffectNum)
                    {
                        case 0:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 1:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 2:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 3:
                            // The cast halves the level with truncation before it is used as the
                            // exclusive bound.
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                            break;
                        case 4:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                            break;
                        case 5:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = (0.1f);
                            break;
                        case 6:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            DataManager.Instance.Inven_amuletAddEffectCount[i] = Random.Range(1, 3);
                            break;

                        default:
                            break;
                    }
                }
                break;
            case 6:
                // Grades ring2 with the same 65/30/5 split on 0 to 9999.
                int rankChecker7 = Random.Range(0, 10000);

                int numbertemp7 = 0;

                if (rankChecker7 < 6500)
                {
                    numbertemp7 = 2;
                    DataManager.Instance.InfoMessage("<color=\"#0000ff\">레어등급 부적 획득</Color>");
                }
                else if (rankChecker7 < 9500)
                {
                    numbertemp7 = 3;
                    DataManager.Instance.InfoMessage("<color=\"#8E6D00\">용사급 부적 획득</Color>");
                }
                else
                {
                    numbertemp7 = 4;
                    DataManager.Instance.InfoMessage("<color=\"#FF00CE\">영웅급 부적 획득</Color>");
                }

                // ring2Data is indexed by grade alone, like the other non-weapon tables.
                DataManager.Instance.Inven_ring2Name = DataManager.Instance.ring2Data[numbertemp7, 0];
                DataManager.Instance.Inven_ring2MaxLevel = int.Parse(DataManager.Instance.ring2Data[numbertemp7, 1]);
                DataManager.Instance.Inven_ring2CurrentLevel = 0;
                // Uses the second entry of the shared ring sprite array.
                Gacha_Jangbi_Image.GetComponent<Image>().sprite = ImageManager.Instance.RIng[1];
                switch (numbertemp7)
                {
                    case 1:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(37, 145, 109, 100);
                        GachaName_Text.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ring2CurrentLevel + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 2:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(0, 0, 255, 100);
                        GachaName_Text.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ring2CurrentLevel + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 3:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(228, 191, 44, 100);
                        GachaName_Text.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ring2CurrentLevel + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                    case 4:
                        Gacha_Jangbi_BG_Image.GetComponent<Image>().color = new Color32(227, 74, 116, 100);
                        GachaName_Text.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ring2CurrentLevel + " " + DataManager.Instance.Inven_ring2Name + "</Color>";
                        break;
                }

                // Sized for five effects; the loop fills grade + 1 of them, 3 to 5.
                DataManager.Instance.Inven_ring2AddEffectNumber = new int[5];
                DataManager.Instance.Inven_ring2AddEffectCount = new float[5];
                for (int i = 0; i < numbertemp7 + 1; i++)
                {
                    // Uses the same eight-id accessory table as rings and amulets.
                    int TempAddeffectNum = Random.Range(0, 8);
                    DataManager.Instance.Inven_ring2AddEffectNumber[i] = TempAddeffectNum;
                    switch (TempAddeffectNum)
                    {
                        case 0:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 1:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 2:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel);
                            break;
                        case 3:
                            // The cast halves the level with truncation. At level 11 the bound is
                            // 5, giving 1 to 4.
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, (int)(DataManager.Instance.playerBestLevel * 0.5f));
                            break;
                        case 4:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, DataManager.Instance.playerBestLevel * 20);
                            break;
                        case 5:
                            // A fixed 0.1f whatever the level, as for the other accessories' id 5.
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = (0.1f);
                            break;
                        case 6:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, 3);
                            break;
                        case 7:
                            DataManager.Instance.Inven_ring2AddEffectCount[i] = Random.Range(1, 3);
                            break;

                        default:
                            break;
                    }
                }
                break;

            default:
                break;
        }
    }

}
