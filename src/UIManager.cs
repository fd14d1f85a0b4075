using System;
using UnityEngine;

public class UIManager
{
    public static readonly UIManager instance = new UIManager();

    public enum TransferEffect { POPUP }

    // No transfer animation exists, so every effect hides the panel at once.
    public void CloseUI(GameObject ui, Action onClose, TransferEffect effect)
    {
        ui.SetActive(false);
        if (onClose != null)
            onClose();
    }
}
