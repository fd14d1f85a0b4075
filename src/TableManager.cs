using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Reads each table from Resources/Table/NAME.json once and keeps it by name.
/// </summary>
public class TableManager
{
    public static readonly TableManager instance = new TableManager();

    Dictionary<string, object> dicTable = new Dictionary<string, object>();

    public T GetLoadedTable<T>(string name)
    {
        if (!dicTable.TryGetValue(name, out object table))
        {
            table = JsonConvert.DeserializeObject<T>(Resources.Load<TextAsset>("Table/" + name).text);
            dicTable.Add(name, table);
        }
        return (T)table;
    }
}
