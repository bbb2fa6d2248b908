using UnityEngine;
using UnityEngine.UI;

// 체력바: 현재 체력 / 최대 체력을 Image의 fill로 보여준다
public class Hpbar : MonoBehaviour
{
    public void HP(float max, float current)
    {
        GetComponent<Image>().fillAmount = current / max;
    }
}
