using System.IO;
using Xunit;

public class StartTests
{
    [Fact]
    public void NewGameWritesTheSaveAndStartsTheStoreWithTheDefaults()
    {
        Play.Start();
        Play.NewGame("Sweets");

        Assert.True(File.Exists(System.IO.Path.Combine(Play.SaveFolder, "Sweets.ox")));
        Assert.Equal(200f, MoneyManager.instance.GetMoney());
        Assert.Equal(1, LevelManagerScript.instance.GetLevel());
        Assert.Equal(0, LevelManagerScript.instance.GetXP());
    }
}
