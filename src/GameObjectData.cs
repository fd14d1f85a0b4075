/*
 * Pairs a GameObject with a prefab name and an in-use flag; only the flag can change after
 * construction.
 */
using UnityEngine;

public class GameObjectData
{
    public readonly string prefabName;
    public readonly GameObject go;
    public bool isUsed;

    public GameObjectData(string prefabName, GameObject go,bool isUsed)
    {
        this.prefabName = prefabName;
        this.go = go;
        this.isUsed = isUsed;
       
    }

  
    
}
