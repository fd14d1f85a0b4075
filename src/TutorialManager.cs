using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs each tutorial once. No tutorial art exists, so a tutorial only says its state.
/// </summary>
public class TutorialManager
{
    public static readonly TutorialManager instance = new TutorialManager();

    public enum TUTORIAL_STATE { BOSS_BATTLE }

    public readonly List<TUTORIAL_STATE> listDoneTutorial = new List<TUTORIAL_STATE>();

    public IEnumerator<float> StartTutorial(TUTORIAL_STATE state)
    {
        if (listDoneTutorial.Contains(state))
            yield break;

        listDoneTutorial.Add(state);
        Debug.Log("Tutorial " + state);
    }
}
