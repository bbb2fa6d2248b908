using UnityEngine;

// 탑 배경: 필드 배경과 같이 바꾼다
public class TopBGManager : BG_Manager
{
}
