// Stand-in for the Tallelio layered-sprite character renderer (DevCharacter): no art is drawn; it keeps the parts,
// the weapon type and the playing animation, and an attack animation reaches its hit frame at once.
using UnityEngine;
using Tallelio;

public class DevCharacter : MonoBehaviour
{
    public class CharacterInfo
    {
        public int order;
        public string unit_part;
        public int unit_index;
        public string armor_part;
        public int armor_index;
        public int armor_color;
        public string main_weapon_part;
        public int main_weapon_index;
        public string sub_weapon_part;
        public int sub_weapon_index;
    }

    public CharacterInfo Info = new CharacterInfo();
    public PACKAGE_TYPE main_weapon_type = PACKAGE_TYPE.WEAPON_MELEE;
    public string current_animation;

    public void UpdateView()
    {
        string part = Info.main_weapon_part ?? "";
        if (part.Contains("staff")) main_weapon_type = PACKAGE_TYPE.WEAPON_STAFF;
        else if (part.Contains("bow")) main_weapon_type = PACKAGE_TYPE.WEAPON_BOW;
        else main_weapon_type = PACKAGE_TYPE.WEAPON_MELEE;
    }

    public void PlayAnimation(string name, bool loop)
    {
        current_animation = name;
        if (!name.Contains("attack")) return;
        for (Transform t = transform; t != null; t = t.parent)
        {
            IAnimEventListener listener = t.GetComponent<IAnimEventListener>();
            if (listener != null)
            {
                listener.OnAnimation_Hitting(0);
                return;
            }
        }
    }
}
