/*
 * Runs the command-line entry point on Lua layer scripts and checks its exit codes and console
 * output. The bundled layer.lua has to run with code 0 and leave no sample.txt behind. A temporary
 * script checks pointer mapping, the message for an unknown layer, and that a layer allowed to be
 * destroyed is gone after its close callback. Broken syntax or a missing file returns 1, and no
 * argument returns 2.
 */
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

        // A layer that allows destroying hears its close before it goes at the end of the frame.
        string script = Path.GetTempFileName();
        File.WriteAllText(script, @"
function InitLayer() self:GetComponent(typeof(CS.UILayer)).allowDestroy = true end
function ShowLayer()
    CS.UnityEngine.Input.mousePosition = CS.UnityEngine.Vector3(5, 6, 0)
    local point = CS.UILayerController.Instance:GetMousePoint()
    CS.UnityEngine.Debug.Log('pointer at ' .. point.x .. ',' .. point.y)
    CS.UILayerController.Instance:ShowLayer('Missing')
end
function OnLayerCloseDone() CS.UnityEngine.Debug.Log('closed') end");
        EngineHost.Reset();
        TextWriter console = System.Console.Out;
        var output = new StringWriter();
        // Console output is captured, and the finally block restores the console even when the
        // assertion fails.
        System.Console.SetOut(output);
        try { Assert.Equal(0, Program.Main(new[] { script })); }
        finally { System.Console.SetOut(console); }
        // Order expected: the script's log, the message for Missing, the close callback, then
        // done.
        Assert.Equal("pointer at 5.0,6.0\nNo layer Missing\nclosed\ndone\n", output.ToString().Replace("\r", ""));
        Assert.Empty(UILayerController.Instance.GetComponentsInChildren<UILayer>(true));
        File.Delete(script);

        string broken = Path.GetTempFileName();
        File.WriteAllText(broken, "function ShowLayer( end");
        EngineHost.Reset();
        Assert.Equal(1, Program.Main(new[] { broken }));
        Assert.Equal(1, Program.Main(new[] { broken + ".missing" }));
        Assert.Equal(2, Program.Main(new string[0]));
        File.Delete(broken);
    }
}
