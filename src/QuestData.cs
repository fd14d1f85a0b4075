public class QuestData
{
    public string des;
    public int currentCount;
    public int count;
    // Reward item ids (0 for none) and their counts.
    public int Item1, Item2, Item3;
    public int count1, count2, count3;
}
