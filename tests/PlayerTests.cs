using UnityEngine;
using Xunit;

public class PlayerTests
{
    static PlayerBody NewStore()
    {
        Play.Start();
        Play.NewGame("Sweets");
        PlayerUI.instance.CloseWelcome();
        return PlayerBody.instance;
    }

    [Fact]
    public void WalkingMovesThePlayerAndShiftRunsFaster()
    {
        Transform body = NewStore().transform;
        Vector3 from = body.position;
        Input.SetAxis("Vertical", 1);
        Engine.RunSeconds(1);
        float walked = body.position.z - from.z;
        Input.SetKey(KeyCode.LeftShift, true);
        Engine.RunSeconds(1);
        float ran = body.position.z - from.z - walked;
        Input.SetAxis("Vertical", 0);

        Assert.True(walked > 2, "walked " + walked);
        Assert.True(ran > walked * 1.3f, "ran " + ran);
        Assert.Equal(from.y, body.position.y, 2);
    }
}
