using UnityEngine;

// 데미지 글자: MessageText처럼 HUD 아래로 옮겨 위로 띄우고, 데미지는 정수로 쓴다
public class Damage_Text : MessageText
{
    public void Text(float damage)
    {
        Text(damage.ToString("n0"));
    }
}
