using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CustomersTests
{
    /// <summary>Runs frames until the condition holds, failing after the given seconds of game time.</summary>
    static void RunUntil(Func<bool> done, float seconds)
    {
        for (float t = 0; t < seconds && !done(); t += Time.deltaTime)
        {
            Engine.RunFrame();
        }
        Assert.True(done());
    }

    [Fact]
    public void PassersByWalkTheirPathsAndThoseWithActionsSitIdleAndWave()
    {
        Play.Start();
        Play.NewGame("Street");
        var walker = Play.Find<NotCustomerScript>();
        var actor = Play.Find<NotCustomerWithActions>();
        Transform path = actor.path;
        Animator animator = actor.GetComponent<Animator>();

        RunUntil(() => animator.GetBool("Sitdown"), 20);
        Assert.Equal(path.Find("SitdownPoint").position, actor.transform.position);
        RunUntil(() => !animator.GetBool("Sitdown") && animator.GetBool("Walk"), 30);
        RunUntil(() => actor.transform.position == path.Find("Idle").position && !animator.GetBool("Walk"), 20);
        RunUntil(() => animator.currentState == "Wave", 40);
        Assert.Equal(path.Find("Wave").position, actor.transform.position);
        RunUntil(() => walker == null, 10);
        RunUntil(() => actor == null, 30);
    }

    [Fact]
    public void ALevelUpCarriesTheExtraXPAndTheBarCountsItAgainstTheNewLevel()
    {
        Play.Start();
        Play.NewGame("Levels");
        var overlay = Play.Find<LevelChecker>();
        Assert.True(overlay.gameObject.activeSelf);

        LevelManagerScript.instance.IncreaseXP(10);
        Engine.RunFrames(20);

        Assert.Equal(2, LevelManagerScript.instance.GetLevel());
        Assert.Equal(4, LevelManagerScript.instance.GetXP());
        Assert.Equal("2", PlayerUI.instance.levelText.text);
        Assert.Equal(4f / 11f, PlayerUI.instance.levelSlider.value, 4);
        Assert.Equal(1f, PlayerUI.instance.newLevelObject.transform.localScale.x, 3);
        Assert.False(overlay.gameObject.activeSelf);
    }
}
