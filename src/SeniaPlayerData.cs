using System.Collections.Generic;

public class SeniaPlayerData
{
    public static readonly SeniaPlayerData instance = new SeniaPlayerData();

    public int CurrentCharacterID;
    public Dictionary<int, SeniaCharacterData> dicCharacterData = new Dictionary<int, SeniaCharacterData>();

    public SeniaCharacterData GetCurrentCharacterData()
    {
        return dicCharacterData[CurrentCharacterID];
    }
}

public class SeniaCharacterData
{
    public int Level;
    public List<int> CurrentSkillRuneList = new List<int>(); // 스킬 ID별 장착 스킬 룬 ID
}
