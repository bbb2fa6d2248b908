/*
 * Keeps one set of item sprites reachable through Instance and alive across scene loads; any later
 * copy destroys its own GameObject in Awake, so the first one stays.
 */
using UnityEngine;

// 아이템 디비
public class ImageManager : MonoBehaviour
{
    static ImageManager instance;

    public Sprite[] Weapon;
    public Sprite Shield;
    public Sprite Armor;
    public Sprite Shoes;
    public Sprite Amulet;
    public Sprite[] RIng;    
    
    public static ImageManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else
        {
            DestroyObject(gameObject);
        }
    }
}
