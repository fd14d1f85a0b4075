using System;
using UnityEngine;

/// <summary>
/// A rune button of SkillInfoUI: its click goes to the panel unless it is locked.
/// </summary>
public class SkillInfoUIRuneButton : MonoBehaviour
{
    public RuneType runeType;
    public bool isLock;
    public bool isSelect;

    int btnIndex;
    int id;
    Action<int, int, RuneType> onClick;

    public void Setup(int btnIndex, int id, Action<int, int, RuneType> onClick)
    {
        this.btnIndex = btnIndex;
        this.id = id;
        this.onClick = onClick;
    }

    public void SetLock(bool isLock) { this.isLock = isLock; }

    public void SetSelect(bool isSelect) { this.isSelect = isSelect; }

    public void OnClick()
    {
        if (!isLock)
            onClick(btnIndex, id, runeType);
    }
}
