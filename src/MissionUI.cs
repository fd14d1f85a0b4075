/*
 * Fills a mission panel's two text fields from a quest list, with one line per quest in each: its
 * description with current/required progress, and the names and counts of its nonzero reward items
 * from the item table. The next-area handler closes the panel as a popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MissionUI : SeniaUIBase
{
    public Text textQuestDes;
    public Text textItemList;
    public MissionUI()
    {
        
    }
    public void Setup(List<QuestData> currentQuestCompleteList)
    {
        // Clearing first makes repeated calls replace the text, not append to it; a null list
        // leaves both fields empty.
        textQuestDes.text = null;
        textItemList.text = null;

        if (currentQuestCompleteList == null)
            return;

        Dictionary<int, ItemData> dicItem = TableManager.instance.GetLoadedTable<ItemTable>("item").dicTableData;
        for (int i = 0; i < currentQuestCompleteList.Count; i++)
        {
            QuestData questData = currentQuestCompleteList[i];
            textQuestDes.text += questData.des + "(" + questData.currentCount + "/" + questData.count + ")" + "\n";
            // Id zero marks an empty slot; any other id missing from the table makes the indexer
            // throw.
            if (questData.Item1 != 0)
                textItemList.text += dicItem[questData.Item1].name + " " + questData.count1 + "  ";

            if (questData.Item2 != 0)
                textItemList.text += dicItem[questData.Item2].name + " " + questData.count2 + "  ";

            if (questData.Item3 != 0)
                textItemList.text += dicItem[questData.Item3].name + " " + questData.count3 + "  ";

            textItemList.text += "\n";
        }       
    }
    public void OnClickNextArea()
    {
        UIManager.instance.CloseUI(gameObject, null,UIManager.TransferEffect.POPUP);
    }
    public void OnClickArea()
    {

    }
    public void OnClickSubStory()
    {

    }
    public void OnClickChallenge()
    {

    }
    public void OnClickDaily()
    {

    }
}
