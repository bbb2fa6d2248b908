using UnityEngine;

// 필드 배경: 다음 배경 하나만 켜고 나머지는 끈다 (끝나면 처음으로)
public class BG_Manager : MonoBehaviour
{
    public GameObject[] BG;
    public int BGNumber;

    public void BG_Change()
    {
        BGNumber = (BGNumber + 1) % BG.Length;
        for (int i = 0; i < BG.Length; i++)
            BG[i].SetActive(i == BGNumber);
    }
}
