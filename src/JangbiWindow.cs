/*
 * Every frame, builds a side-by-side view of two items of one equipment kind: one described by
 * DataManager's plain fields and one by its Inven_ fields. Update switches on JangbiViewName,
 * reads every value from the DataManager singleton and every sprite from the ImageManager
 * singleton, and rewrites the image, name label and stat text of both panels. It then toggles four
 * overlay objects. Each case runs the same four steps in order: publish a slot index, fill the
 * main panel, fill the inventory panel, then set the empty-name and max-level overlays. Nothing is
 * cached, so a change in DataManager shows up on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour whose only state is the selector string and the UI references assigned in the
/// Inspector; all item data is read from DataManager on each update.
/// </summary>
public class JangbiWindow : MonoBehaviour {

	/// <summary>
	/// Selects what Update draws. Only the exact, case-sensitive strings weapon, shield, armor,
	/// shoes, ring1, ring2 and amulet match a case. With the empty default or any other value,
	/// Update changes nothing and the panels keep whatever they showed last.
	/// </summary>
	public string JangbiViewName = string.Empty;

	/// <summary>
	/// Main-side name label. It receives a plus sign, the current level, a space and the name, and
	/// is wrapped in a color tag only when the max level is one of the four tier values.
	/// </summary>
	public Text Jangbi_name;
	/// <summary>
	/// Main-side picture. For weapons the sprite is picked by index from an array; every other kind
	/// uses one fixed sprite per kind, and rings pick element 0 or 1.
	/// </summary>
	public Image JanbiImage;
	/// <summary>
	/// Main-side stat text. Each frame starts it with a plain assignment and then appends lines, so
	/// text never carries over from an earlier frame.
	/// </summary>
	public Text Jangbi_Content;

	/// <summary>
	/// Inventory-side counterparts of the three fields above. They are filled from the Inven_ data
	/// with the same formatting and the same level-squared bonuses.
	/// </summary>
	public Text Inven_Jangbi_name;
	public Image Inven_JanbiImage;
	public Text Inven_Jangbi_Content;

	/// <summary>
	/// Each overlay is activated when its side's name equals string.Empty, and deactivated
	/// otherwise.
	/// </summary>
	public GameObject NoJangbi_OB, NoInvenJangbi_OB;
	/// <summary>
	/// Each overlay is activated when its side's current level is at or above its max level, and
	/// deactivated below it.
	/// </summary>
	public GameObject NoGanghwa_OB, NoInven_Ganghwa_OB;

	/// <summary>
	/// Runs once per frame, so all the string building below repeats every frame even when no data
	/// changed. DataManager.Instance and ImageManager.Instance must already exist when this
	/// component first updates, or the first member access throws.
	/// </summary>
	void Update () 
	{
		// Exact string match on the selector. An unmatched value skips every case and leaves UI,
		// overlays and DataManager untouched.
		switch (JangbiViewName) {
		case "weapon" : 
			// Publishes a slot index into DataManager. The indexes set in this method are weapon
			// 0, shield 1, armor 2, shoes 3, amulet 4, ring1 5 and ring2 6. The order of the cases
			// in this switch differs from that number order.
			DataManager.Instance.Jangbi_Change_number = 0;
			// Only weapons choose their picture by index, using weaponImageNumber into the Weapon
			// sprite array. An index outside the array throws, and the rest of this frame's update
			// is skipped.
			JanbiImage.sprite = ImageManager.Instance.Weapon [DataManager.Instance.weaponImageNumber];
			// Tier coloring keys on the max level, not the current level. Max levels 10, 20, 30
			// and 50 each get their own rich-text color tag, and any other max level, such as 40
			// or 0, goes to default. Example: max 20, level 7, name Sword gives "+7 Sword" inside
			// the second tag.
			switch (DataManager.Instance.weaponMaxLevel) {
			case 10 :
				Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.weaponCurrentLevel.ToString () + " " + DataManager.Instance.weaponName + "</Color>" ;
				break;
			case 20 :
				Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.weaponCurrentLevel.ToString () + " " + DataManager.Instance.weaponName + "</Color>" ;
				break;
			case 30 :
				Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.weaponCurrentLevel.ToString () + " " + DataManager.Instance.weaponName + "</Color>" ;
				break;
			case 50 :
				Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.weaponCurrentLevel.ToString () + " " + DataManager.Instance.weaponName + "</Color>" ;
				break;
			default :
				// No color tag here, so the label keeps the Text component's own color.
				Jangbi_name.text = "+" + DataManager.Instance.weaponCurrentLevel.ToString () + " " + DataManager.Instance.weaponName ;
				break;
			}
			// This plain assignment starts the text afresh and every later line uses +=, so it
			// must stay the first write to this text in the case. It prints current over max, e.g.
			// level 7 of 20 gives (7/20).
			Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.weaponCurrentLevel.ToString () + "/" + DataManager.Instance.weaponMaxLevel.ToString ()+ ")";
			// Both attack bounds get the square of the current level added. Example: min 10, max
			// 20, level 3 gives 10+9=19 and 20+9=29, printed as 19~29. The n0 format prints no
			// decimals and adds the current culture's group separator, so 12345 reads 12,345 under
			// an English culture.
			Jangbi_Content.text += "\n공격력 : " + (DataManager.Instance.weaponAttackMin+(DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0")
				+ "~"+ (DataManager.Instance.weaponAttackMax + (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0");
			// Critical gets the same level-squared bonus and a leading plus sign. At level 0 the
			// bonus is 0, so the base value is shown as is.
			Jangbi_Content.text += "\n치명타 : +" + (DataManager.Instance.weaponCritical + (DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0");
			// Attack speed gets no level bonus. The f1 format always shows one decimal, so 2
			// prints as 2.0 followed by the seconds suffix.
			Jangbi_Content.text += "\n공격속도 : " + DataManager.Instance.weaponAttackSpeed.ToString ("f1") + "초";

			// The loop length comes from the effect-number array, while the count array is read
			// with the same index. The count array must therefore be at least as long, or an
			// IndexOutOfRangeException ends this frame's update. An empty number array adds no
			// lines.
			for (int i = 0; i < DataManager.Instance.weaponAddEffectNumber.Length; i++) {
				// A zero count marks an unused effect slot and adds nothing. Any nonzero value,
				// negative included, is printed.
				if (DataManager.Instance.weaponAddEffectCount [i] != 0) {
					// Effect numbers are read per kind. For weapons, 0 to 5 are max attack, min
					// attack, critical, attack speed, gold gain and experience gain, and any other
					// number falls to default and is skipped.
					switch (DataManager.Instance.weaponAddEffectNumber [i]) {
					case 0 : //최대공격력
						// Stat effects get the same level-squared bonus as the base stats: count 5
						// at level 4 prints +21. Each effect line carries its own color tag with
						// the newline inside it, so the break happens within the colored run.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\nMax공격력 +" + (DataManager.Instance.weaponAddEffectCount [i]+(DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //최소공격력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\nMin공격력 +" + (DataManager.Instance.weaponAddEffectCount [i]+(DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //치명타
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n치명타 +" + (DataManager.Instance.weaponAddEffectCount [i]+(DataManager.Instance.weaponCurrentLevel * DataManager.Instance.weaponCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 3 : //공격속도
						// The speed effect is printed with a minus sign, one decimal and no level
						// bonus, so a count of 0.5 reads -0.5 followed by the seconds suffix at
						// any level.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격속도 -" + DataManager.Instance.weaponAddEffectCount [i].ToString("f1") + "초" + "</Color>";
						break;
					case 4 : //골드 획득량 증가
						// Percentage effects print the raw count with no level bonus and a percent
						// sign before the closing tag, so a count of 15 reads +15% at every level.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.weaponAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 5 : //경험치 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.weaponAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// The inventory half repeats the main half with the Inven_ fields. Its sprite index
			// comes from Inven_weaponImageNumber, so the two pictures can differ, and it is
			// bounded by the same Weapon array.
			Inven_JanbiImage.sprite = ImageManager.Instance.Weapon [DataManager.Instance.Inven_weaponImageNumber];
			// Same tier table as the main label, but keyed on the inventory item's own max level,
			// so the two labels can carry different colors or none.
			switch (DataManager.Instance.Inven_weaponMaxLevel) {
			case 10 :
				Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString () + " " + DataManager.Instance.Inven_weaponName + "</Color>" ;
				break;
			case 20 :
				Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString () + " " + DataManager.Instance.Inven_weaponName + "</Color>" ;
				break;
			case 30 :
				Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString () + " " + DataManager.Instance.Inven_weaponName + "</Color>" ;
				break;
			case 50 :
				Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString () + " " + DataManager.Instance.Inven_weaponName + "</Color>" ;
				break;
			default :
				Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_weaponCurrentLevel.ToString () + " " + DataManager.Instance.Inven_weaponName ;
				break;
			}
			// Resets the inventory text. As on the main side, nothing from the previous frame
			// survives this assignment, and the appends below depend on it running first.
			Inven_Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.Inven_weaponCurrentLevel.ToString () + "/" + DataManager.Instance.Inven_weaponMaxLevel.ToString ()+ ")";
			// The inventory item's own level drives its bonus: attack 30 to 40 at level 5 prints
			// 55~65, because 5*5=25 is added to both bounds.
			Inven_Jangbi_Content.text += "\n공격력 : " + (DataManager.Instance.Inven_weaponAttackMin+(DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0")
				+ "~"+ (DataManager.Instance.Inven_weaponAttackMax + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0");
			Inven_Jangbi_Content.text += "\n치명타 : +" + (DataManager.Instance.Inven_weaponCritical + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0");
			Inven_Jangbi_Content.text += "\n공격속도 : " + DataManager.Instance.Inven_weaponAttackSpeed.ToString ("f1") + "초";

			// Same rules as the main loop: the length comes from the number array, the count array
			// must be at least as long, and zero counts are skipped.
			for (int i = 0; i < DataManager.Instance.Inven_weaponAddEffectNumber.Length; i++) {
				if (DataManager.Instance.Inven_weaponAddEffectCount [i] != 0) {
					switch (DataManager.Instance.Inven_weaponAddEffectNumber [i]) {
					case 0 : //최대공격력
						// The bonus here uses Inven_weaponCurrentLevel, so the same count can
						// print different totals on the two sides when their levels differ.
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\nMax공격력 +" + (DataManager.Instance.Inven_weaponAddEffectCount [i] + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //최소공격력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\nMin공격력 +" + (DataManager.Instance.Inven_weaponAddEffectCount [i] + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //치명타
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n치명타 +" + (DataManager.Instance.Inven_weaponAddEffectCount [i] + (DataManager.Instance.Inven_weaponCurrentLevel * DataManager.Instance.Inven_weaponCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 3 : //공격속도
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격속도 -" + DataManager.Instance.Inven_weaponAddEffectCount [i].ToString("f1") + "초" + "</Color>";
						break;
					case 4 : //골드 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.Inven_weaponAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 5 : //경험치 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.Inven_weaponAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// The overlays are set only after both panels are filled, so the label and text of an
			// empty item are still built from whatever DataManager holds. Because the test is
			// equality with string.Empty, a null name does not count as empty and leaves the
			// overlay hidden.
			if (DataManager.Instance.weaponName == string.Empty) {
				NoJangbi_OB.SetActive (true);
			}else {
				NoJangbi_OB.SetActive (false);
			}
			// The inventory emptiness check is independent of the main one, so either, both or
			// neither overlay may be active.
			if (DataManager.Instance.Inven_weaponName == string.Empty) {
				NoInvenJangbi_OB.SetActive (true);
			}else {
				NoInvenJangbi_OB.SetActive (false);
			}
			// Using >= turns the overlay on exactly at max and keeps it on above max. With max 10,
			// level 10 shows it and level 9 hides it. A max of 0 shows it for any level of 0 or
			// more.
			if(DataManager.Instance.weaponCurrentLevel >= DataManager.Instance.weaponMaxLevel) {
				NoGanghwa_OB.SetActive (true);
			} else {
				NoGanghwa_OB.SetActive (false);
			}
			// Checked separately from the main side, so one panel can be at max while the other is
			// not.
			if(DataManager.Instance.Inven_weaponCurrentLevel >= DataManager.Instance.Inven_weaponMaxLevel) {
				NoInven_Ganghwa_OB.SetActive (true);
			} else {
				NoInven_Ganghwa_OB.SetActive (false);
			}
			// Ends the weapon case. Each following case repeats the same four steps with its own
			// fields, sprite and effect numbering.
			break; 

		case "shield" :
			// Shields publish index 1 into the shared field before anything is drawn.
			DataManager.Instance.Jangbi_Change_number = 1;
			// Shields use one fixed sprite with no image number, so every shield looks the same
			// here.
			JanbiImage.sprite = ImageManager.Instance.Shield;
			// Same four-tier color table as the weapon label, keyed on shieldMaxLevel. Example:
			// max 50, level 12 puts "+12" and the name inside the fourth tag.
			switch (DataManager.Instance.shieldMaxLevel) {
			case 10 :
				Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.shieldCurrentLevel.ToString () + " " + DataManager.Instance.shieldName + "</Color>" ;
				break;
			case 20 :
				Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.shieldCurrentLevel.ToString () + " " + DataManager.Instance.shieldName + "</Color>" ;
				break;
			case 30 :
				Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shieldCurrentLevel.ToString () + " " + DataManager.Instance.shieldName + "</Color>" ;
				break;
			case 50 :
				Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shieldCurrentLevel.ToString () + " " + DataManager.Instance.shieldName + "</Color>" ;
				break;
			default :
				Jangbi_name.text = "+" + DataManager.Instance.shieldCurrentLevel.ToString () + " " + DataManager.Instance.shieldName ;
				break;
			}
			// Shield text has a single base stat line after the level line, so it is shorter than
			// the weapon text.
			Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.shieldCurrentLevel.ToString () + "/" + DataManager.Instance.shieldMaxLevel.ToString ()+ ")";
			// Defense plus level squared: defense 8 at level 6 prints 8+36=44.
			Jangbi_Content.text += "\n방어력 : " + (DataManager.Instance.shieldDefense +(DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel)).ToString("n0");


			// Shield effects use their own numbering: 0 attack and 1 defense get the level-squared
			// bonus, 2 gold and 3 experience print raw percentages, and 4 or above is skipped.
			for (int i = 0; i < DataManager.Instance.shieldAddEffectNumber.Length; i++) {
				if (DataManager.Instance.shieldAddEffectCount [i] != 0) {
					switch (DataManager.Instance.shieldAddEffectNumber [i]) {
					case 0 : //공격력
						// Example: count 3 at level 2 prints +7, since 2*2=4 is added.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격력 +" + (DataManager.Instance.shieldAddEffectCount [i]+(DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.shieldAddEffectCount [i]+(DataManager.Instance.shieldCurrentLevel * DataManager.Instance.shieldCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //골드 획득량 증가
						// The same count that means gold here means a different effect for
						// weapons, so effect numbers are only meaningful together with the slot
						// kind.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.shieldAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 3 : //경험치 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.shieldAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}


			// The inventory side uses the same fixed shield sprite, so the two pictures never
			// differ for shields.
			Inven_JanbiImage.sprite = ImageManager.Instance.Shield;
			// The inventory tier is chosen from Inven_shieldMaxLevel alone.
			switch (DataManager.Instance.Inven_shieldMaxLevel) {
			case 10 :
				Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shieldName + "</Color>" ;
				break;
			case 20 :
				Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shieldName + "</Color>" ;
				break;
			case 30 :
				Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shieldName + "</Color>" ;
				break;
			case 50 :
				Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shieldName + "</Color>" ;
				break;
			default :
				Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_shieldCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shieldName ;
				break;
			}
			// Restarts the inventory shield text before the defense and effect lines are appended.
			Inven_Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.Inven_shieldCurrentLevel.ToString () + "/" + DataManager.Instance.Inven_shieldMaxLevel.ToString ()+ ")";
			// Example: inventory defense 20 at level 3 prints 29.
			Inven_Jangbi_Content.text += "\n방어력 : " + (DataManager.Instance.Inven_shieldDefense +(DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel)).ToString("n0");

			// Same four-entry shield numbering as the main loop, evaluated with the inventory
			// shield's own level.
			for (int i = 0; i < DataManager.Instance.Inven_shieldAddEffectNumber.Length; i++) {
				if (DataManager.Instance.Inven_shieldAddEffectCount [i] != 0) {
					switch (DataManager.Instance.Inven_shieldAddEffectNumber [i]) {
					case 0 : //공격력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격력 +" + (DataManager.Instance.Inven_shieldAddEffectCount [i] + (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.Inven_shieldAddEffectCount [i] + (DataManager.Instance.Inven_shieldCurrentLevel * DataManager.Instance.Inven_shieldCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //골드 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.Inven_shieldAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 3 : //경험치 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.Inven_shieldAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// The empty-name overlays for shields check shieldName and Inven_shieldName with the
			// same string.Empty rule as for weapons.
			if (DataManager.Instance.shieldName == string.Empty) {
				NoJangbi_OB.SetActive (true);
			}else {
				NoJangbi_OB.SetActive (false);
			}
			if (DataManager.Instance.Inven_shieldName == string.Empty) {
				NoInvenJangbi_OB.SetActive (true);
			}else {
				NoInvenJangbi_OB.SetActive (false);
			}
			// The max-level overlays compare each shield's current level against its own max
			// level.
			if(DataManager.Instance.shieldCurrentLevel >= DataManager.Instance.shieldMaxLevel) {
				NoGanghwa_OB.SetActive (true);
			}else {
				NoGanghwa_OB.SetActive (false);
			}
			if(DataManager.Instance.Inven_shieldCurrentLevel >= DataManager.Instance.Inven_shieldMaxLevel) {
				NoInven_Ganghwa_OB.SetActive (true);
			}else {
				NoInven_Ganghwa_OB.SetActive (false);
			}
			// Ends the shield case.
			break;

		case "armor" :
			// Armor publishes index 2.
			DataManager.Instance.Jangbi_Change_number = 2;
			// Armor also uses one fixed sprite for both panels.
			JanbiImage.sprite = ImageManager.Instance.Armor;
			// Tier coloring for armor keys on armorMaxLevel; a max of 40 would get no tag.
			switch (DataManager.Instance.armorMaxLevel) {
			case 10 :
				Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.armorCurrentLevel.ToString () + " " + DataManager.Instance.armorName + "</Color>" ;
				break;
			case 20 :
				Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.armorCurrentLevel.ToString () + " " + DataManager.Instance.armorName + "</Color>" ;
				break;
			case 30 :
				Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.armorCurrentLevel.ToString () + " " + DataManager.Instance.armorName + "</Color>" ;
				break;
			case 50 :
				Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.armorCurrentLevel.ToString () + " " + DataManager.Instance.armorName + "</Color>" ;
				break;
			default :
				Jangbi_name.text = "+" + DataManager.Instance.armorCurrentLevel.ToString () + " " + DataManager.Instance.armorName ;
				break;
			}
			// The armor text starts with the level line, followed by one defense line.
			Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.armorCurrentLevel.ToString () + "/" + DataManager.Instance.armorMaxLevel.ToString ()+ ")";
			// Armor defense plus level squared: level 10 adds 100, so base 15 prints 115.
			Jangbi_Content.text += "\n방어력 : " + (DataManager.Instance.armorDefense +(DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel)).ToString("n0");


			// Armor numbering: 0 health and 1 defense scale with level squared, 2 gold and 3
			// experience print raw percentages, and anything else is skipped.
			for (int i = 0; i < DataManager.Instance.armorAddEffectNumber.Length; i++) {
				if (DataManager.Instance.armorAddEffectCount [i] != 0) {
					switch (DataManager.Instance.armorAddEffectNumber [i]) {
					case 0 : //체력
						// Example: health effect 50 at level 2 prints +54.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n체력 +" + (DataManager.Instance.armorAddEffectCount [i]+(DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.armorAddEffectCount [i]+(DataManager.Instance.armorCurrentLevel * DataManager.Instance.armorCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //골드 획득량 증가
						// Percent effects ignore the armor level entirely.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.armorAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 3 : //경험치 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.armorAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// The inventory armor picture is the same fixed sprite as the main one.
			Inven_JanbiImage.sprite = ImageManager.Instance.Armor;
			// The inventory armor tier comes from Inven_armorMaxLevel.
			switch (DataManager.Instance.Inven_armorMaxLevel) {
			case 10 :
				Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString () + " " + DataManager.Instance.Inven_armorName + "</Color>" ;
				break;
			case 20 :
				Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString () + " " + DataManager.Instance.Inven_armorName + "</Color>" ;
				break;
			case 30 :
				Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString () + " " + DataManager.Instance.Inven_armorName + "</Color>" ;
				break;
			case 50 :
				Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_armorCurrentLevel.ToString () + " " + DataManager.Instance.Inven_armorName + "</Color>" ;
				break;
			default :
				Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_armorCurrentLevel.ToString () + " " + DataManager.Instance.Inven_armorName ;
				break;
			}
			// Restarts the inventory armor text; the defense line uses the inventory level
			// squared.
			Inven_Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.Inven_armorCurrentLevel.ToString () + "/" + DataManager.Instance.Inven_armorMaxLevel.ToString ()+ ")";
			Inven_Jangbi_Content.text += "\n방어력 : " + (DataManager.Instance.Inven_armorDefense +(DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel)).ToString("n0");

			// Same armor numbering as the main loop, with counts read at the same index as the
			// numbers.
			for (int i = 0; i < DataManager.Instance.Inven_armorAddEffectNumber.Length; i++) {
				if (DataManager.Instance.Inven_armorAddEffectCount [i] != 0) {
					switch (DataManager.Instance.Inven_armorAddEffectNumber [i]) {
					case 0 : //체력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n체력 +" + (DataManager.Instance.Inven_armorAddEffectCount [i] + (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.Inven_armorAddEffectCount [i] + (DataManager.Instance.Inven_armorCurrentLevel * DataManager.Instance.Inven_armorCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //골드 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.Inven_armorAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 3 : //경험치 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.Inven_armorAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// The armor empty-name overlays follow the same string.Empty rule as the other kinds.
			if (DataManager.Instance.armorName == string.Empty) {
				NoJangbi_OB.SetActive (true);
			}else {
				NoJangbi_OB.SetActive (false);
			}
			if (DataManager.Instance.Inven_armorName == string.Empty) {
				NoInvenJangbi_OB.SetActive (true);
			}else {
				NoInvenJangbi_OB.SetActive (false);
			}
			// The armor max-level overlay turns on at or above armorMaxLevel.
			if(DataManager.Instance.armorCurrentLevel >= DataManager.Instance.armorMaxLevel) {
				NoGanghwa_OB.SetActive (true);
			}else {
				NoGanghwa_OB.SetActive (false);
			}
			if(DataManager.Instance.Inven_armorCurrentLevel >= DataManager.Instance.Inven_armorMaxLevel) {
				NoInven_Ganghwa_OB.SetActive (true);
			}else {
				NoInven_Ganghwa_OB.SetActive (false);
			}
			// Ends the armor case.
			break;

		case "shoes" :
			// Shoes publish index 3.
			DataManager.Instance.Jangbi_Change_number = 3;
			// Shoes use one fixed sprite for both panels.
			JanbiImage.sprite = ImageManager.Instance.Shoes;
			// Tier coloring for shoes follows the same four max-level values.
			switch (DataManager.Instance.shoesMaxLevel) {
			case 10 :
				Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.shoesCurrentLevel.ToString () + " " + DataManager.Instance.shoesName + "</Color>" ;
				break;
			case 20 :
				Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.shoesCurrentLevel.ToString () + " " + DataManager.Instance.shoesName + "</Color>" ;
				break;
			case 30 :
				Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.shoesCurrentLevel.ToString () + " " + DataManager.Instance.shoesName + "</Color>" ;
				break;
			case 50 :
				Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.shoesCurrentLevel.ToString () + " " + DataManager.Instance.shoesName + "</Color>" ;
				break;
			default :
				Jangbi_name.text = "+" + DataManager.Instance.shoesCurrentLevel.ToString () + " " + DataManager.Instance.shoesName ;
				break;
			}
			// Restarts the main text for shoes before the evasion line.
			Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.shoesCurrentLevel.ToString () + "/" + DataManager.Instance.shoesMaxLevel.ToString ()+ ")";
			// Shoes show evasion as their base stat, plus level squared; miss 3 at level 0 prints
			// 3, and at level 4 prints 19.
			Jangbi_Content.text += "\n회피력 : " + (DataManager.Instance.shoesMiss +(DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel)).ToString("n0");

			// Shoes have the shortest numbering: 0 evasion with the level bonus, 1 gold and 2
			// experience as raw percentages, and 3 or above skipped.
			for (int i = 0; i < DataManager.Instance.shoesAddEffectNumber.Length; i++) {
				if (DataManager.Instance.shoesAddEffectCount [i] != 0) {
					switch (DataManager.Instance.shoesAddEffectNumber [i]) {
					case 0 : //회피력
						// Example: evasion effect 2 at level 3 prints +11.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n회피력 +" + (DataManager.Instance.shoesAddEffectCount [i]+(DataManager.Instance.shoesCurrentLevel * DataManager.Instance.shoesCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //골드 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.shoesAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 2 : //경험치 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.shoesAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// The inventory shoes use the same fixed sprite.
			Inven_JanbiImage.sprite = ImageManager.Instance.Shoes;
			// The inventory tier for shoes comes from Inven_shoesMaxLevel.
			switch (DataManager.Instance.Inven_shoesMaxLevel) {
			case 10 :
				Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shoesName + "</Color>" ;
				break;
			case 20 :
				Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shoesName + "</Color>" ;
				break;
			case 30 :
				Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shoesName + "</Color>" ;
				break;
			case 50 :
				Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shoesName + "</Color>" ;
				break;
			default :
				Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_shoesCurrentLevel.ToString () + " " + DataManager.Instance.Inven_shoesName ;
				break;
			}
			// Restarts the inventory shoes text.
			Inven_Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.Inven_shoesCurrentLevel.ToString () + "/" + DataManager.Instance.Inven_shoesMaxLevel.ToString ()+ ")";
			// Inventory evasion plus the inventory level squared.
			Inven_Jangbi_Content.text += "\n회피력 : " + (DataManager.Instance.Inven_shoesMiss +(DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel)).ToString("n0");

			// Same three-entry shoes numbering as the main loop.
			for (int i = 0; i < DataManager.Instance.Inven_shoesAddEffectNumber.Length; i++) {
				if (DataManager.Instance.Inven_shoesAddEffectCount [i] != 0) {
					switch (DataManager.Instance.Inven_shoesAddEffectNumber [i]) {
					case 0 : //회피력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n회피력 +" + (DataManager.Instance.Inven_shoesAddEffectCount [i] + (DataManager.Instance.Inven_shoesCurrentLevel * DataManager.Instance.Inven_shoesCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //골드 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.Inven_shoesAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 2 : //경험치 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.Inven_shoesAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// Shoes empty-name overlays, using the same string.Empty comparison.
			if (DataManager.Instance.shoesName == string.Empty) {
				NoJangbi_OB.SetActive (true);
			}else {
				NoJangbi_OB.SetActive (false);
			}
			if (DataManager.Instance.Inven_shoesName == string.Empty) {
				NoInvenJangbi_OB.SetActive (true);
			}else {
				NoInvenJangbi_OB.SetActive (false);
			}
			// Shoes max-level overlays, turned on at or above each side's own max.
			if(DataManager.Instance.shoesCurrentLevel >= DataManager.Instance.shoesMaxLevel) {
				NoGanghwa_OB.SetActive (true);
			}else {
				NoGanghwa_OB.SetActive (false);
			}
			if(DataManager.Instance.Inven_shoesCurrentLevel >= DataManager.Instance.Inven_shoesMaxLevel) {
				NoInven_Ganghwa_OB.SetActive (true);
			}else {
				NoInven_Ganghwa_OB.SetActive (false);
			}
			// Ends the shoes case.
			break;

		case "ring1" :
			// ring1 publishes 5 and ring2 publishes 6, while the amulet case further down
			// publishes 4.
			DataManager.Instance.Jangbi_Change_number = 5;
			// Rings take their picture by fixed position in the RIng array: element 0 here and
			// element 1 for ring2, so the array needs at least two sprites.
			JanbiImage.sprite = ImageManager.Instance.RIng[0];
			// Tier coloring for ring1 keys on ring1MaxLevel.
			switch (DataManager.Instance.ring1MaxLevel) {
			case 10 :
				Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.ring1CurrentLevel.ToString () + " " + DataManager.Instance.ring1Name + "</Color>" ;
				break;
			case 20 :
				Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.ring1CurrentLevel.ToString () + " " + DataManager.Instance.ring1Name + "</Color>" ;
				break;
			case 30 :
				Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.ring1CurrentLevel.ToString () + " " + DataManager.Instance.ring1Name + "</Color>" ;
				break;
			case 50 :
				Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.ring1CurrentLevel.ToString () + " " + DataManager.Instance.ring1Name + "</Color>" ;
				break;
			default :
				Jangbi_name.text = "+" + DataManager.Instance.ring1CurrentLevel.ToString () + " " + DataManager.Instance.ring1Name ;
				break;
			}
			// Rings have no base stat line: the text holds only the level line plus effect lines,
			// so a ring whose counts are all zero shows just its level and max.
			Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.ring1CurrentLevel.ToString () + "/" + DataManager.Instance.ring1MaxLevel.ToString ()+ ")";

			// Ring numbering has eight entries: 0 attack, 1 defense, 2 evasion, 3 critical and 4
			// health get the level-squared bonus; 5 speed prints with one decimal; 6 gold and 7
			// experience print raw percentages.
			for (int i = 0; i < DataManager.Instance.ring1AddEffectNumber.Length; i++) {
				if (DataManager.Instance.ring1AddEffectCount [i] != 0) {
					switch (DataManager.Instance.ring1AddEffectNumber [i]) {
					case 0 : //공격력
						// Example: attack effect 4 at level 5 prints +29.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격력 +" + (DataManager.Instance.ring1AddEffectCount [i]+(DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.ring1AddEffectCount [i]+(DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //회피력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n회피력 +" + (DataManager.Instance.ring1AddEffectCount [i]+(DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 3 : //치명타
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n치명타 +" + (DataManager.Instance.ring1AddEffectCount [i]+(DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 4 : //체력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n체력 +" + (DataManager.Instance.ring1AddEffectCount [i]+(DataManager.Instance.ring1CurrentLevel * DataManager.Instance.ring1CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 5 : //공격속도
						// Unlike the weapon's speed line, no seconds suffix follows the value
						// here; the level still adds nothing.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격속도 -" + DataManager.Instance.ring1AddEffectCount [i].ToString("f1") + "</Color>";
						break;
					case 6 : //골드 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.ring1AddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 7 : //경험치 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.ring1AddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}


			// The inventory side of ring1 reads the Inven_ring fields; ring2 has its own Inven_ring2
			// fields.
			Inven_JanbiImage.sprite = ImageManager.Instance.RIng[0];
			// The inventory ring tier comes from Inven_ringMaxLevel.
			switch (DataManager.Instance.Inven_ringMaxLevel) {
			case 10 :
				Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString () + " " + DataManager.Instance.Inven_ringName + "</Color>" ;
				break;
			case 20 :
				Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString () + " " + DataManager.Instance.Inven_ringName + "</Color>" ;
				break;
			case 30 :
				Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString () + " " + DataManager.Instance.Inven_ringName + "</Color>" ;
				break;
			case 50 :
				Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ringCurrentLevel.ToString () + " " + DataManager.Instance.Inven_ringName + "</Color>" ;
				break;
			default :
				Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_ringCurrentLevel.ToString () + " " + DataManager.Instance.Inven_ringName ;
				break;
			}
			// Restarts the inventory ring text; like the main ring, it has only the level line
			// before effects.
			Inven_Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.Inven_ringCurrentLevel.ToString () + "/" + DataManager.Instance.Inven_ringMaxLevel.ToString ()+ ")";

			// Same eight-entry ring numbering, evaluated with Inven_ringCurrentLevel.
			for (int i = 0; i < DataManager.Instance.Inven_ringAddEffectNumber.Length; i++) {
				if (DataManager.Instance.Inven_ringAddEffectCount [i] != 0) {
					switch (DataManager.Instance.Inven_ringAddEffectNumber [i]) {
					case 0 : //공격력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격력 +" + (DataManager.Instance.Inven_ringAddEffectCount [i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.Inven_ringAddEffectCount [i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //회피력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n회피력 +" + (DataManager.Instance.Inven_ringAddEffectCount [i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 3 : //치명타
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n치명타 +" + (DataManager.Instance.Inven_ringAddEffectCount [i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 4 : //체력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n체력 +" + (DataManager.Instance.Inven_ringAddEffectCount [i] + (DataManager.Instance.Inven_ringCurrentLevel * DataManager.Instance.Inven_ringCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 5 : //공격속도
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격속도 -" + DataManager.Instance.Inven_ringAddEffectCount [i].ToString("f1") + "</Color>";
						break;
					case 6 : //골드 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.Inven_ringAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 7 : //경험치 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.Inven_ringAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// Emptiness for ring1 checks ring1Name. The inventory side checks Inven_ringName.
			if (DataManager.Instance.ring1Name == string.Empty) {
				NoJangbi_OB.SetActive (true);
			}else {
				NoJangbi_OB.SetActive (false);
			}
			if (DataManager.Instance.Inven_ringName == string.Empty) {
				NoInvenJangbi_OB.SetActive (true);
			}else {
				NoInvenJangbi_OB.SetActive (false);
			}
			// The max-level overlay for the main ring1 panel compares ring1CurrentLevel with
			// ring1MaxLevel.
			if(DataManager.Instance.ring1CurrentLevel >= DataManager.Instance.ring1MaxLevel) {
				NoGanghwa_OB.SetActive (true);
			}else {
				NoGanghwa_OB.SetActive (false);
			}
			// The inventory ring max-level flag comes from the Inven_ring fields.
			if(DataManager.Instance.Inven_ringCurrentLevel >= DataManager.Instance.Inven_ringMaxLevel) {
				NoInven_Ganghwa_OB.SetActive (true);
			}else {
				NoInven_Ganghwa_OB.SetActive (false);
			}
			// Ends the ring1 case.
			break;

		case "ring2" :
			// ring2 publishes index 6.
			DataManager.Instance.Jangbi_Change_number = 6;
			// ring2 uses the second ring sprite on the main side.
			JanbiImage.sprite = ImageManager.Instance.RIng[1];
			// Tier coloring for ring2 keys on ring2MaxLevel.
			switch (DataManager.Instance.ring2MaxLevel) {
			case 10 :
				Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.ring2CurrentLevel.ToString () + " " + DataManager.Instance.ring2Name + "</Color>" ;
				break;
			case 20 :
				Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.ring2CurrentLevel.ToString () + " " + DataManager.Instance.ring2Name + "</Color>" ;
				break;
			case 30 :
				Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.ring2CurrentLevel.ToString () + " " + DataManager.Instance.ring2Name + "</Color>" ;
				break;
			case 50 :
				Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.ring2CurrentLevel.ToString () + " " + DataManager.Instance.ring2Name + "</Color>" ;
				break;
			default :
				Jangbi_name.text = "+" + DataManager.Instance.ring2CurrentLevel.ToString () + " " + DataManager.Instance.ring2Name ;
				break;
			}
			// As for ring1, only the level line precedes the effect lines.
			Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.ring2CurrentLevel.ToString () + "/" + DataManager.Instance.ring2MaxLevel.ToString ()+ ")";
			// Same eight-entry ring numbering as ring1, read from the ring2 arrays.
			for (int i = 0; i < DataManager.Instance.ring2AddEffectNumber.Length; i++) {
				if (DataManager.Instance.ring2AddEffectCount [i] != 0) {
					switch (DataManager.Instance.ring2AddEffectNumber [i]) {
					case 0 : //공격력
						// Example: attack effect 10 at level 3 prints +19.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격력 +" + (DataManager.Instance.ring2AddEffectCount [i]+(DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.ring2AddEffectCount [i]+(DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //회피력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n회피력 +" + (DataManager.Instance.ring2AddEffectCount [i]+(DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 3 : //치명타
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n치명타 +" + (DataManager.Instance.ring2AddEffectCount [i]+(DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 4 : //체력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n체력 +" + (DataManager.Instance.ring2AddEffectCount [i]+(DataManager.Instance.ring2CurrentLevel * DataManager.Instance.ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 5 : //공격속도
						// Speed effect with one decimal and no suffix, e.g. 0.3 reads -0.3.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격속도 -" + DataManager.Instance.ring2AddEffectCount [i].ToString("f1") + "</Color>";
						break;
					case 6 : //골드 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.ring2AddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 7 : //경험치 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.ring2AddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// The inventory side for ring2 reads the stored second ring, with the second ring sprite.
			Inven_JanbiImage.sprite = ImageManager.Instance.RIng[1];
			// The inventory ring2 tier comes from Inven_ring2MaxLevel.
			switch (DataManager.Instance.Inven_ring2MaxLevel) {
			case 10 :
				Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString () + " " + DataManager.Instance.Inven_ring2Name + "</Color>" ;
				break;
			case 20 :
				Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString () + " " + DataManager.Instance.Inven_ring2Name + "</Color>" ;
				break;
			case 30 :
				Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString () + " " + DataManager.Instance.Inven_ring2Name + "</Color>" ;
				break;
			case 50 :
				Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString () + " " + DataManager.Instance.Inven_ring2Name + "</Color>" ;
				break;
			default :
				Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_ring2CurrentLevel.ToString () + " " + DataManager.Instance.Inven_ring2Name ;
				break;
			}
			// This reset and the effect loop below mirror the ring1 inventory block, on the Inven_ring2
			// fields, so changes there should be copied here.
			Inven_Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.Inven_ring2CurrentLevel.ToString () + "/" + DataManager.Instance.Inven_ring2MaxLevel.ToString ()+ ")";

			// Walks the Inven_ring2 effect arrays with the same length and zero-count rules.
			for (int i = 0; i < DataManager.Instance.Inven_ring2AddEffectNumber.Length; i++) {
				if (DataManager.Instance.Inven_ring2AddEffectCount [i] != 0) {
					switch (DataManager.Instance.Inven_ring2AddEffectNumber [i]) {
					case 0 : //공격력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격력 +" + (DataManager.Instance.Inven_ring2AddEffectCount [i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.Inven_ring2AddEffectCount [i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //회피력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n회피력 +" + (DataManager.Instance.Inven_ring2AddEffectCount [i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 3 : //치명타
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n치명타 +" + (DataManager.Instance.Inven_ring2AddEffectCount [i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 4 : //체력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n체력 +" + (DataManager.Instance.Inven_ring2AddEffectCount [i] + (DataManager.Instance.Inven_ring2CurrentLevel * DataManager.Instance.Inven_ring2CurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 5 : //공격속도
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격속도 -" + DataManager.Instance.Inven_ring2AddEffectCount [i].ToString("f1") + "</Color>";
						break;
					case 6 : //골드 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.Inven_ring2AddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 7 : //경험치 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.Inven_ring2AddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// ring2's empty checks use ring2Name and Inven_ring2Name.
			if (DataManager.Instance.ring2Name == string.Empty) {
				NoJangbi_OB.SetActive (true);
			}else {
				NoJangbi_OB.SetActive (false);
			}
			if (DataManager.Instance.Inven_ring2Name == string.Empty) {
				NoInvenJangbi_OB.SetActive (true);
			}else {
				NoInvenJangbi_OB.SetActive (false);
			}
			// The main ring2 max-level overlay compares ring2CurrentLevel with ring2MaxLevel.
			if(DataManager.Instance.ring2CurrentLevel >= DataManager.Instance.ring2MaxLevel) {
				NoGanghwa_OB.SetActive (true);
			}else {
				NoGanghwa_OB.SetActive (false);
			}
			// The inventory ring2 max-level overlay uses the Inven_ring2 level pair.
			if(DataManager.Instance.Inven_ring2CurrentLevel >= DataManager.Instance.Inven_ring2MaxLevel) {
				NoInven_Ganghwa_OB.SetActive (true);
			}else {
				NoInven_Ganghwa_OB.SetActive (false);
			}
			// Ends the ring2 case.
			break;

		case "amulet" :
			// The amulet publishes index 4.
			DataManager.Instance.Jangbi_Change_number = 4;
			// The amulet uses one fixed sprite for both panels.
			JanbiImage.sprite = ImageManager.Instance.Amulet;
			// Tier coloring for the amulet keys on amuletMaxLevel.
			switch (DataManager.Instance.amuletMaxLevel) {
			case 10 :
				Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.amuletCurrentLevel.ToString () + " " + DataManager.Instance.amuletName + "</Color>" ;
				break;
			case 20 :
				Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.amuletCurrentLevel.ToString () + " " + DataManager.Instance.amuletName + "</Color>" ;
				break;
			case 30 :
				Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.amuletCurrentLevel.ToString () + " " + DataManager.Instance.amuletName + "</Color>" ;
				break;
			case 50 :
				Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.amuletCurrentLevel.ToString () + " " + DataManager.Instance.amuletName + "</Color>" ;
				break;
			default :
				Jangbi_name.text = "+" + DataManager.Instance.amuletCurrentLevel.ToString () + " " + DataManager.Instance.amuletName ;
				break;
			}
			// Like rings, the amulet has no base stat line, only the level line before its
			// effects.
			Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.amuletCurrentLevel.ToString () + "/" + DataManager.Instance.amuletMaxLevel.ToString ()+ ")";

			// The amulet shares the eight-entry ring numbering: five stat effects scaled by level
			// squared, a speed effect and two raw percentages.
			for (int i = 0; i < DataManager.Instance.amuletAddEffectNumber.Length; i++) {
				if (DataManager.Instance.amuletAddEffectCount [i] != 0) {
					switch (DataManager.Instance.amuletAddEffectNumber [i]) {
					case 0 : //공격력
						// Example: attack effect 6 at level 4 prints +22.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격력 +" + (DataManager.Instance.amuletAddEffectCount [i]+(DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.amuletAddEffectCount [i]+(DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //회피력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n회피력 +" + (DataManager.Instance.amuletAddEffectCount [i]+(DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 3 : //치명타
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n치명타 +" + (DataManager.Instance.amuletAddEffectCount [i]+(DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 4 : //체력
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n체력 +" + (DataManager.Instance.amuletAddEffectCount [i]+(DataManager.Instance.amuletCurrentLevel * DataManager.Instance.amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 5 : //공격속도
						// The speed effect prints with one decimal and no suffix, without the
						// level bonus.
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격속도 -" + DataManager.Instance.amuletAddEffectCount [i].ToString("f1") + "</Color>";
						break;
					case 6 : //골드 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.amuletAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 7 : //경험치 획득량 증가
						Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.amuletAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// The inventory side uses the same fixed amulet sprite.
			Inven_JanbiImage.sprite = ImageManager.Instance.Amulet;
			// The inventory amulet tier comes from Inven_amuletMaxLevel.
			switch (DataManager.Instance.Inven_amuletMaxLevel) {
			case 10 :
				Inven_Jangbi_name.text = "<color=\"#007401\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString () + " " + DataManager.Instance.Inven_amuletName + "</Color>" ;
				break;
			case 20 :
				Inven_Jangbi_name.text = "<color=\"#0000ff\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString () + " " + DataManager.Instance.Inven_amuletName + "</Color>" ;
				break;
			case 30 :
				Inven_Jangbi_name.text = "<color=\"#8E6D00\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString () + " " + DataManager.Instance.Inven_amuletName + "</Color>" ;
				break;
			case 50 :
				Inven_Jangbi_name.text = "<color=\"#FF00CE\">+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString () + " " + DataManager.Instance.Inven_amuletName + "</Color>" ;
				break;
			default :
				Inven_Jangbi_name.text = "+" + DataManager.Instance.Inven_amuletCurrentLevel.ToString () + " " + DataManager.Instance.Inven_amuletName ;
				break;
			}
			// Restarts the inventory amulet text.
			Inven_Jangbi_Content.text = "강화레벨 (" +DataManager.Instance.Inven_amuletCurrentLevel.ToString () + "/" + DataManager.Instance.Inven_amuletMaxLevel.ToString ()+ ")";

			// Same eight-entry numbering, read from the Inven_amulet arrays with the inventory
			// level.
			for (int i = 0; i < DataManager.Instance.Inven_amuletAddEffectNumber.Length; i++) {
				if (DataManager.Instance.Inven_amuletAddEffectCount [i] != 0) {
					switch (DataManager.Instance.Inven_amuletAddEffectNumber [i]) {
					case 0 : //공격력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격력 +" + (DataManager.Instance.Inven_amuletAddEffectCount [i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 1 : //방어력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n방어력 +" + (DataManager.Instance.Inven_amuletAddEffectCount [i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 2 : //회피력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n회피력 +" + (DataManager.Instance.Inven_amuletAddEffectCount [i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 3 : //치명타
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n치명타 +" + (DataManager.Instance.Inven_amuletAddEffectCount [i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 4 : //체력
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n체력 +" + (DataManager.Instance.Inven_amuletAddEffectCount [i] + (DataManager.Instance.Inven_amuletCurrentLevel * DataManager.Instance.Inven_amuletCurrentLevel)).ToString("n0") + "</Color>";
						break;
					case 5 : //공격속도
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n공격속도 -" + DataManager.Instance.Inven_amuletAddEffectCount [i].ToString("f1") + "</Color>";
						break;
					case 6 : //골드 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가골드 획득 +" + DataManager.Instance.Inven_amuletAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					case 7 : //경험치 획득량 증가
						Inven_Jangbi_Content.text += "<color=\"#ffff00\">" + "\n추가경험치 획득 +" + DataManager.Instance.Inven_amuletAddEffectCount [i].ToString("n0") + "%</Color>";
						break;
					default :
						break;
					}
				}
			}

			// Amulet empty-name overlays, following the same string.Empty rule as every other
			// kind.
			if (DataManager.Instance.amuletName == string.Empty) {
				NoJangbi_OB.SetActive (true);
			}else {
				NoJangbi_OB.SetActive (false);
			}
			if (DataManager.Instance.Inven_amuletName == string.Empty) {
				NoInvenJangbi_OB.SetActive (true);
			}else {
				NoInvenJangbi_OB.SetActive (false);
			}
			// Amulet max-level overlays, turned on at or above each side's own max.
			if(DataManager.Instance.amuletCurrentLevel >= DataManager.Instance.amuletMaxLevel) {
				NoGanghwa_OB.SetActive (true);
			}else {
				NoGanghwa_OB.SetActive (false);
			}
			if(DataManager.Instance.Inven_amuletCurrentLevel >= DataManager.Instance.Inven_amuletMaxLevel) {
				NoInven_Ganghwa_OB.SetActive (true);
			}else {
				NoInven_Ganghwa_OB.SetActive (false);
			}
			// Last case. The switch has no default, so any other selector value leaves everything
			// as it was.
			break;
		}
	}
}
