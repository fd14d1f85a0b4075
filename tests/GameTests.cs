using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RenleRa.Json.Examples;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game's managers are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static string[] Logged(Action run)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        run();
        Console.SetOut(console);
        return log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    [Fact]
    public void LogoWaitsForItsClipThenLoadsBootupThreeSecondsLater()
    {
        LogoScene logo = Scene.BuildLogo();
        AudioSource audio = logo.GetComponent<AudioSource>();
        Animator animator = logo.GetComponent<Animator>();
        IEnumerator start = (IEnumerator)Scene.Call(logo, "Start");
        start.MoveNext();
        start.MoveNext();
        Assert.Equal(0, animator.state);
        audio.clip.isReadyToPlay = true;
        start.MoveNext();
        Assert.Equal(Animator.StringToHash("anim_SanctumLogo"), animator.state);
        Assert.Equal(3f, ((WaitForSeconds)start.Current).seconds);
        Assert.Null(SceneManager.loadedScene);
        Assert.False(start.MoveNext());
        Assert.Equal("Bootup", SceneManager.loadedScene);

        logo.OnAnimPlaySound_Logo2();
        logo.OnAnimPlaySound_Logo();
        Assert.Equal(new[] { "logo2", "logo" }, audio.played.ConvertAll(x => x.name));
    }

    [Fact]
    public void SamplesLogTheirRoundTrips()
    {
        Assert.Equal(new[] { "4" }, Logged(new JNSimpleObjectSample().Sample));
        string[] log = Logged(new JNBsonSample().Sample);
        byte[] bson = Convert.FromBase64String(log[0]);
        // A finished BSON document starts with its own length.
        Assert.Equal(bson.Length, BitConverter.ToInt32(bson, 0));
        Assert.Equal("Simple Object", log[1]);
    }

    [Fact]
    public void BossAttacksAtItsPaceUntilPausedOrStopped()
    {
        TutorialManager.instance.listDoneTutorial.Clear();
        BattleBoss_03 boss = Scene.BuildBoss(0.5f);
        Assert.Equal(new[] { "Tutorial BOSS_BATTLE" }, Logged(() =>
        {
            Scene.Call(boss, "Start");
            Scene.Call(Scene.BuildBoss(0.5f), "Start");
        }));
        List<int> triggers = boss.GetComponent<Animator>().triggers;
        Scene.Frames(0.45f);
        Assert.Empty(triggers);
        Scene.Frames(0.1f);
        Assert.Single(triggers);

        boss.PauseAttack(true);
        Scene.Frames(2f);
        Assert.Single(triggers);
        boss.PauseAttack(false);
        Scene.Frames(0.1f);
        Assert.Equal(2, triggers.Count);

        Scene.Frames(0.2f);
        boss.StopAttack();
        Scene.Frames(2f);
        Assert.Equal(2, triggers.Count);

        boss.isSkillKill = true;
        EventManager.instance.SendEvent(EventManager.EventID.BattleMobDie);
        Assert.False(boss.isSkillKill);
    }

    [Fact]
    public void MissionPanelListsQuestsAndRewardsThenCloses()
    {
        MissionUI mission = Scene.BuildMission();
        mission.Setup(new List<QuestData>
        {
            new QuestData { des = "A", currentCount = 3, count = 5, Item1 = 1, count1 = 10, Item3 = 4, count3 = 1 },
            new QuestData { des = "B", currentCount = 1, count = 1, Item2 = 2, count2 = 5 },
        });
        Assert.Equal("A(3/5)\nB(1/1)\n", mission.textQuestDes.text);
        Assert.Equal("Gold 10  Rune Stone 1  \nGem 5  \n", mission.textItemList.text);

        mission.Setup(null);
        Assert.Null(mission.textQuestDes.text);
        Assert.Null(mission.textItemList.text);

        mission.OnClickNextArea();
        Assert.False(mission.gameObject.activeSelf);
    }

    [Fact]
    public void SkillPanelShowsLocksAndSavesTheChosenRune()
    {
        SeniaCharacterData character = Scene.AddCharacter(5, 102, 110);
        SkillInfoUI ui = Scene.BuildSkillInfo();
        int updates = 0;
        EventManager.instance.AddEvent(EventManager.EventID.UpdateSkillRune, args => updates++);
        // Each slot's button: L locked, S selected, - neither.
        Func<string> buttons = () => string.Concat(Enumerable.Range(0, 4).Select(slot => Scene.RuneButton(ui, slot)).Select(x => x.isLock ? "L" : x.isSelect ? "S" : "-"));

        ui.Setup(0);
        Assert.Equal("skill0 Slash rune_guard Guard", ui.imageSkill.sprite.name + " " + ui.textSkillName.text + " " + ui.imageRune.sprite.name + " " + ui.textRuneName.text);
        // Level 5 opens the runes of unlock level 1, 3 and 5, not 7.
        Assert.Equal("-S-L", buttons());

        Scene.RuneButton(ui, 2).OnClick();
        Assert.Equal(103, character.CurrentSkillRuneList[0]);
        Assert.Equal("--SL", buttons());

        Scene.RuneButton(ui, 2).OnClick();
        Assert.Equal(100, character.CurrentSkillRuneList[0]);
        Assert.Equal("---L", buttons());
        Assert.Equal("No Rune", ui.textRuneName.text);
        Assert.False(ui.imageRune.gameObject.activeSelf);

        Scene.RuneButton(ui, 3).OnClick();
        Assert.Equal(100, character.CurrentSkillRuneList[0]);
        Assert.Equal(2, updates);

        ui.Setup(0);
        Assert.All(ui.listRuneButtonPos, slot => Assert.Single(slot.children));
    }
}
