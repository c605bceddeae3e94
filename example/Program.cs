using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using XOLua;

/// <summary>
/// Does the engine's part for one layer: builds in code what a scene would hold, shows the layer,
/// runs frames on simulated time, then closes it. The layer's Lua file is named on the command line.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- <layer.lua>");
            return 2;
        }
        string script;
        try
        {
            script = File.ReadAllText(args[0]);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("cannot read " + args[0] + ": " + e.Message);
            return 1;
        }
        try
        {
            GameObject prefab = new GameObject("SampleLayer");
            prefab.SetActive(false);
            prefab.AddComponent<Canvas>();
            prefab.AddComponent<CanvasScaler>();
            prefab.AddComponent<GraphicRaycaster>();
            XOLuaBehaviour lua = prefab.AddComponent<XOLuaBehaviour>();
            lua.luaScript = new TextAsset(script);
            UILayer layerPrefab = prefab.AddComponent<UILayer>();
            layerPrefab.xlua = lua;

            UILayerController controller = new GameObject("UILayerController").AddComponent<UILayerController>();
            controller.layerPrefabs = new List<UILayer> { layerPrefab };
            controller.uiCamera = new GameObject("UICamera").AddComponent<Camera>();

            UILayer layer = controller.ShowLayer("SampleLayer");
            EngineHost.Run(3f);
            layer.Close();
            EngineHost.Run(0.5f);
            Console.WriteLine("done");
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("error: " + e.Message);
            return 1;
        }
    }
}
