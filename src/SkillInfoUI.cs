/*
 * Shows the current character's equipped skill for a slot and lets the player pick one of its
 * runes. Awake loads the skill table. Setup reads the equipped skill-table ID, rebuilds the rune
 * buttons by cloning per-type templates into slot containers, and fills in the skill and rune
 * text. OnClickRuneBtn toggles a selection, writes the chosen ID back into the character's rune
 * list and raises UpdateSkillRune. Setup must run before any click, because it sets
 * currentSkillID, currentBtnIndex, currentNoRuneID and seniaCharacterData, which clicks depend on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkillInfoUI : SeniaUIBase
{
    public Image imageSkill; //스킬 아이콘 그림
    public Text textSkillName; //스킬 이름
    public Text textSkillDes; //스킬 설명

    public Sprite[] spriteSkillImage = new Sprite[4]; // body~ leg까지 4개의 스킬 스프라이트 이미지들

    public Image imageRune; // 스킬 룬 아이콘 그림
    public Text textRuneName; // 스킬 룬 이멤
    public Text textRuneDes; // 스킬 룬 설명

    /// <summary>
    /// Indexed by (int)rune_type in SetupSkillInfo.
    /// </summary>
    public Sprite[] spriteRuneImage = new Sprite[5];

    public Transform[] listRuneButtonPos = new Transform[4]; // 스킬 룬 슬롯 4개 컨테이너들 위치

    public List<SkillInfoUIRuneButton> listRuneButton = new List<SkillInfoUIRuneButton>(); // 프리팹 원본  active false 오브젝트
    List<SkillInfoUIRuneButton> listTmpRuneButton = new List<SkillInfoUIRuneButton>(); // instantiate로된 active true 오브젝트

    SkillTable skillTable;
    SeniaCharacterData seniaCharacterData;

    int currentNoRuneID; // 현재 스킬의 룬 껍데기 스킬 ID  (룬 없음 버튼으로 연결됨)
    /// <summary>
    /// -1 means no selection. Setup sets it from the equipped row's slot, and a click on the
    /// already selected button resets it.
    /// </summary>
    int currentBtnIndex = -1; // 현재 선택된 버튼 인덱스
    int currentSkillID;

    private void Awake()
    {
        skillTable = TableManager.instance.GetLoadedTable<SkillTable>("skill");
    }

    public void Setup( int btnIndex )
    {
        seniaCharacterData = SeniaPlayerData.instance.GetCurrentCharacterData();

        // 장착중인 스킬 룬 장착 ID
        int equipSkillID = seniaCharacterData.CurrentSkillRuneList[btnIndex]; 
        // The equipped ID is a row key. That row supplies the base skillid and the slot used as
        // the selected button index.
        var skillData = skillTable.dicTableData[equipSkillID];

        currentSkillID = skillData.skillid;
        currentBtnIndex = skillData.slot;

        // Clones from an earlier Setup are destroyed first, so repeated calls don't stack buttons.
        for ( int i = 0; i < listTmpRuneButton.Count; i++ )
        {
            GameObject.Destroy(listTmpRuneButton[i].gameObject);
        }
        listTmpRuneButton.Clear();

        List<SkillData> skillRuneList = skillTable.GetSkillDataList(SeniaPlayerData.instance.CurrentCharacterID, currentSkillID);

        // Exactly five rows are read. The row whose rune_type is none only records its ID as
        // currentNoRuneID. Each other row i goes into container i-1 with button index i-1, so row
        // 3 lands in container 2. Those indices match list positions when the none row comes
        // first.
        for ( int i = 0; i < 5; i++ )
        {
            if(skillRuneList[i].rune_type == RuneType.none)
            {
                currentNoRuneID = skillRuneList[i].id;
            }

            else
            {
                var runeButton = listRuneButton.Find(x => x.runeType == skillRuneList[i].rune_type);
                GameObject instance = GameObject.Instantiate(runeButton.gameObject);
                // Passing false keeps the clone's local layout relative to the container.
                instance.transform.SetParent(listRuneButtonPos[i - 1], false);
                instance.GetComponent<SkillInfoUIRuneButton>().Setup(i - 1, skillRuneList[i].id, OnClickRuneBtn);
                runeButton = instance.GetComponent<SkillInfoUIRuneButton>();

                // A locked button is still added to the list, so indices stay aligned.
                if(seniaCharacterData.Level < skillRuneList[i].unlocklv)
                {
                    runeButton.SetLock(true);
                }
                listTmpRuneButton.Add(runeButton);
            }
        }

        // An equipped ID of 0 leaves the skill display untouched.
        if (equipSkillID != 0)
        {
            imageSkill.sprite = spriteSkillImage[currentSkillID];
            textSkillName.text = skillData.skillname;
            textSkillDes.text = skillData.skill_des;
            SetupSkillInfo(equipSkillID);

            if (skillData.rune_type != RuneType.none)
            {
                listTmpRuneButton [ currentBtnIndex ].SetSelect (true);
            }
        }
    }

    /// <summary>
    /// Passing 0 hides the rune icon and clears both texts. Any other ID looks up its row: the icon
    /// is shown only for a real rune type, while the name and description are set either way.
    /// </summary>
    void SetupSkillInfo ( int id )
    {
        if(id == 0)
        {
            imageRune.gameObject.SetActive(false);
            textRuneName.text = null;
            textRuneDes.text = null;
        }

        else
        {
            var data = skillTable.dicTableData[id];

            if (data.rune_type == RuneType.none)
            {
                imageRune.gameObject.SetActive(false);
            }

            else
            {
                imageRune.sprite = spriteRuneImage[(int)data.rune_type];
                imageRune.gameObject.SetActive(true);
            }

            textRuneName.text = data.rune_name;
            textRuneDes.text = data.rune_des;
        }
    }

    /// <summary>
    /// Clicking the selected button deselects it and stores the no-rune ID. Any other click clears
    /// every highlight, selects that button and stores its ID. Either way, the value is written at
    /// currentSkillID in the rune list and the update event is sent.
    /// </summary>
    public void OnClickRuneBtn ( int btnIndex, int id, RuneType type )
    {
       if(currentBtnIndex == btnIndex)
        {
            currentBtnIndex = -1;
            listTmpRuneButton[btnIndex].SetSelect(false);
            SetupSkillInfo(currentNoRuneID);
            seniaCharacterData.CurrentSkillRuneList[currentSkillID] = currentNoRuneID;
        }

        else
        {
            currentBtnIndex = btnIndex;

            for(int i = 0; i < listTmpRuneButton.Count; i++)
            {
                listTmpRuneButton[i].SetSelect(false);
            }

            listTmpRuneButton[btnIndex].SetSelect(true);
            SetupSkillInfo(id);
            seniaCharacterData.CurrentSkillRuneList[currentSkillID] = id;
        }

        EventManager.instance.SendEvent(EventManager.EventID.UpdateSkillRune);
    }
}
