// The start: plays the engine's part for each job (builds the scenes' objects, calls Awake and Start,
// steps coroutines and frames, fires animation events and clicks) and prints what each did.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Flux;
using MovementEffects;
using RenleRa.Json.Examples;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static System.Console;

WriteLine("== Logo scene");
LogoScene logo = Scene.BuildLogo();
AudioSource audio = logo.GetComponent<AudioSource>();
IEnumerator logoStart = (IEnumerator)Scene.Call(logo, "Start");
for (int frame = 1; logoStart.MoveNext(); frame++)
{
    WriteLine("frame " + frame + ": clip ready " + audio.clip.isReadyToPlay + ", logo played " + (logo.GetComponent<Animator>().state != 0)
        + ", waits " + (logoStart.Current is WaitForSeconds wait ? wait.seconds + " s" : "a frame") + ", scene " + SceneManager.loadedScene);
    if (frame == 2)
    {
        logo.OnAnimPlaySound_Logo();
        logo.OnAnimPlaySound_Logo2();
    }
    audio.clip.isReadyToPlay = true;
}
WriteLine("sounds played: " + string.Join(" ", audio.played.ConvertAll(x => x.name)) + "; after the wait, scene " + SceneManager.loadedScene);

WriteLine("== JSON and BSON samples");
new JNSimpleObjectSample().Sample();
new JNBsonSample().Sample();

WriteLine("== Comment track: frame 0 updated");
new FCommentTrack().UpdateEvents(0, 0f);

WriteLine("== Boss 3, aspd 0.5, frames of 1/64 s");
BattleBoss_03 boss = Scene.BuildBoss(0.5f);
List<int> triggers = boss.GetComponent<Animator>().triggers;
Scene.Call(boss, "Start");
Scene.Frames(2f);
WriteLine("2 s: attack triggers " + triggers.Count);
boss.PauseAttack(true);
Scene.Frames(1f);
WriteLine("paused 1 s: " + triggers.Count);
boss.PauseAttack(false);
Scene.Frames(1f);
WriteLine("resumed 1 s: " + triggers.Count);
boss.isSkillKill = true;
EventManager.instance.SendEvent(EventManager.EventID.BattleMobDie);
boss.StopAttack();
Scene.Frames(1f);
WriteLine("mob died, isSkillKill " + boss.isSkillKill + "; stopped 1 s: " + triggers.Count);
WriteLine("tutorials done: " + string.Join(", ", TutorialManager.instance.listDoneTutorial));

WriteLine("== Mission result panel");
MissionUI mission = Scene.BuildMission();
mission.Setup(new List<QuestData>
{
    new QuestData { des = "Defeat slimes", currentCount = 10, count = 10, Item1 = 1, count1 = 500, Item2 = 3, count2 = 2 },
    new QuestData { des = "Clear the cave", currentCount = 1, count = 1, Item2 = 2, count2 = 5 },
});
Write(mission.textQuestDes.text + mission.textItemList.text);
mission.Setup(null);
WriteLine("Setup(null): [" + mission.textQuestDes.text + "] [" + mission.textItemList.text + "]");
mission.OnClickNextArea();
WriteLine("next area clicked, panel open: " + mission.gameObject.activeSelf);

WriteLine("== Skill and rune panel, level 5");
SeniaCharacterData character = Scene.AddCharacter(5, 102, 110);
SkillInfoUI ui = Scene.BuildSkillInfo();
int updates = 0;
EventManager.instance.AddEvent(EventManager.EventID.UpdateSkillRune, args => updates++);
for (int skill = 0; skill < 2; skill++)
{
    ui.Setup(skill);
    WriteLine(ui.imageSkill.sprite.name + " " + ui.textSkillName.text + ": " + ui.textSkillDes.text + " / " + (ui.imageRune.gameObject.activeSelf ? ui.imageRune.sprite.name : "no icon")
        + " " + ui.textRuneName.text + ": " + ui.textRuneDes.text);
    for (int slot = 0; slot < 4; slot++)
    {
        SkillInfoUIRuneButton button = Scene.RuneButton(ui, slot);
        WriteLine("  " + button.runeType + (button.isLock ? " locked" : "") + (button.isSelect ? " selected" : ""));
    }
}
foreach (int slot in new[] { 0, 0, 3 })
{
    Scene.RuneButton(ui, slot).OnClick();
    WriteLine("slot " + slot + " clicked: saved " + character.CurrentSkillRuneList[1] + ", UpdateSkillRune events " + updates);
}

/// <summary>
/// The scenes as the engine holds them, built for the start and the tests.
/// </summary>
public static class Scene
{
    const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    // The engine calls a message such as Start, and the inspector sets the serialized fields.
    public static object Call(object target, string method) { return target.GetType().GetMethod(method, Flags).Invoke(target, null); }
    static void Set(object target, string field, object value) { target.GetType().GetField(field, Flags).SetValue(target, value); }

    static T Child<T>(Component parent, string name) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go.AddComponent<T>();
    }

    // Timing's frames, 64 a second.
    public static void Frames(float seconds)
    {
        for (int i = 0; i < seconds * 64; i++) Timing.Update(1f / 64);
    }

    public static LogoScene BuildLogo()
    {
        GameObject go = new GameObject("Logo");
        go.AddComponent<AudioSource>();
        LogoScene logo = go.AddComponent<LogoScene>();
        Set(logo, "animator", go.AddComponent<Animator>());
        Set(logo, "SOUND_FX_SANCTUM_LOGO", new AudioClip { name = "logo" });
        Set(logo, "SOUND_FX_SANCTUM_LOGO2", new AudioClip { name = "logo2" });
        return logo;
    }

    public static BattleBoss_03 BuildBoss(float aspd)
    {
        GameObject go = new GameObject("Boss03");
        go.AddComponent<Animator>();
        BattleBoss_03 boss = go.AddComponent<BattleBoss_03>();
        boss.aspd = aspd;
        return boss;
    }

    public static MissionUI BuildMission()
    {
        MissionUI ui = new GameObject("MissionUI").AddComponent<MissionUI>();
        ui.textQuestDes = Child<Text>(ui, "TextQuestDes");
        ui.textItemList = Child<Text>(ui, "TextItemList");
        return ui;
    }

    // The player's character 1 as a save holds it, with its equipped skill-rune IDs by skill ID.
    public static SeniaCharacterData AddCharacter(int level, params int[] skillRunes)
    {
        SeniaCharacterData character = new SeniaCharacterData { Level = level, CurrentSkillRuneList = new List<int>(skillRunes) };
        SeniaPlayerData.instance.CurrentCharacterID = 1;
        SeniaPlayerData.instance.dicCharacterData[1] = character;
        return character;
    }

    public static SkillInfoUI BuildSkillInfo()
    {
        SkillInfoUI ui = new GameObject("SkillInfoUI").AddComponent<SkillInfoUI>();
        ui.imageSkill = Child<Image>(ui, "ImageSkill");
        ui.textSkillName = Child<Text>(ui, "TextSkillName");
        ui.textSkillDes = Child<Text>(ui, "TextSkillDes");
        ui.imageRune = Child<Image>(ui, "ImageRune");
        ui.textRuneName = Child<Text>(ui, "TextRuneName");
        ui.textRuneDes = Child<Text>(ui, "TextRuneDes");
        for (int i = 0; i < 4; i++)
        {
            ui.spriteSkillImage[i] = new Sprite { name = "skill" + i };
            ui.listRuneButtonPos[i] = Child<Image>(ui, "RuneSlot" + i).transform;
            SkillInfoUIRuneButton button = Child<SkillInfoUIRuneButton>(ui, "RuneButton" + i);
            button.runeType = (RuneType)(i + 1);
            ui.listRuneButton.Add(button);
        }
        for (int i = 0; i < 5; i++)
            ui.spriteRuneImage[i] = new Sprite { name = "rune_" + (RuneType)i };
        return ui;
    }

    // The rune button that Setup placed under a slot's container.
    public static SkillInfoUIRuneButton RuneButton(SkillInfoUI ui, int slot)
    {
        return ui.listRuneButtonPos[slot].children[0].GetComponent<SkillInfoUIRuneButton>();
    }
}
