using System.Collections.Generic;

public class ItemData
{
    public string name;
}

public class ItemTable
{
    public Dictionary<int, ItemData> dicTableData;
}
