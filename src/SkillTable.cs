using System.Collections.Generic;
using System.Linq;

public enum RuneType { none, power, guard, swift, critical }

public class SkillData
{
    public int id;
    public int characterid;
    public int skillid;
    public int slot; // 룬 슬롯 0~3, 룬 없음은 -1
    public RuneType rune_type;
    public int unlocklv;
    public string skillname;
    public string skill_des;
    public string rune_name;
    public string rune_des;
}

public class SkillTable
{
    public Dictionary<int, SkillData> dicTableData;

    // That character's rows of that skill, in table order.
    public List<SkillData> GetSkillDataList(int characterID, int skillID)
    {
        return dicTableData.Values.Where(x => x.characterid == characterID && x.skillid == skillID).ToList();
    }
}
