-- A layer's script: UILayerController calls these functions as the layer opens and closes.
local counter

function InitLayer(key, ratio)
    print(string.format("InitLayer %s, screen ratio %.2f", key, ratio))
end

function StartLayer()
    print("StartLayer")
    local go = CS.UnityEngine.GameObject("Counter")
    go.transform:SetParent(self.transform)
    counter = go:AddComponent(typeof(CS.XOTextIncrease))
    counter.txtNum = go:AddComponent(typeof(CS.UnityEngine.UI.Text))
    counter:SetNum(0)
end

function ShowLayer()
    print("ShowLayer")
    CS.FileHelper.WriteTextToFile("sample.txt", "saved by the sample layer")
    print("file says: " .. CS.FileHelper.LoadTextFromFile("sample.txt"))
end

function EnableLayer()
    print("EnableLayer: counting to 1250000")
    counter:AddNewNum(1250000)
end

function BeforeClose()
    print("BeforeClose, counter shows " .. counter.txtNum.text)
end

function HideLayer()
    CS.FileHelper.DeleteFile("sample.txt")
    print("HideLayer, file removed: " .. tostring(not CS.FileHelper.CheckFileExists("sample.txt")))
end
