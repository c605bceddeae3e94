using System.IO;
using UnityEngine;
using Xunit;

public class ExampleTests
{
    [Fact]
    public void SampleLayerRunsAndBadScriptsFail()
    {
        EngineHost.Reset();
        string sample = Path.Combine(System.AppContext.BaseDirectory, "layer.lua");
        Assert.Equal(0, Program.Main(new[] { sample }));
        Assert.False(FileHelper.CheckFileExists("sample.txt"));

        string broken = Path.GetTempFileName();
        File.WriteAllText(broken, "function ShowLayer( end");
        EngineHost.Reset();
        Assert.Equal(1, Program.Main(new[] { broken }));
        Assert.Equal(1, Program.Main(new[] { broken + ".missing" }));
        Assert.Equal(2, Program.Main(new string[0]));
        File.Delete(broken);
    }
}
