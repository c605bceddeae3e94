/*
 * Gives Lua access to C# types. Each XxxWrap class carries a static __Register(L) that passes its
 * type to Utils.ReflectionWrap, so the type's members are found by reflection at registration
 * rather than through hand-written glue. Most wraps inherit that method from Wrap<T>, which closes
 * over their type, and the rest write it out by hand. SystemCollectionsIEnumeratorBridge works the
 * other way round: it lets C# drive a Lua table as an IEnumerator, and its __Create builds one
 * from a Lua reference.
 */
using System.Collections;
using XLua;
using RealStatePtr = System.IntPtr;

// The bindings the register names beyond the given wraps: each registers its type's public members
// through the XLua stand-in's reflection registration.
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// T takes no constraint, so structs such as Vector3, enums such as InputField.ContentType and
    /// interfaces such as IRoomManager all work as T.
    /// </summary>
    public class Wrap<T>
    {
        /// <summary>
        /// Because this method is static, a derived wrap such as UnityEngineGameObjectWrap reaches
        /// it under its own name. Each closed Wrap&lt;T&gt; gets its own copy bound to typeof(T),
        /// and the derived classes add nothing.
        /// </summary>
        public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(T)); }
    }

    /// <summary>
    /// Each wrap name is the type's full name with the dots removed and Wrap appended; for example,
    /// UnityEngine.UI.Text becomes UnityEngineUITextWrap.
    /// </summary>
    public class UnityEngineEventsUnityEventWrap : Wrap<UnityEngine.Events.UnityEvent> { }
    public class UnityEngineGameObjectWrap : Wrap<UnityEngine.GameObject> { }
    public class UnityEngineTextAssetWrap : Wrap<UnityEngine.TextAsset> { }
    public class UnityEngineUITextWrap : Wrap<UnityEngine.UI.Text> { }
    public class UnityEngineUIButtonWrap : Wrap<UnityEngine.UI.Button> { }
    public class UnityEngineUIInputFieldWrap : Wrap<UnityEngine.UI.InputField> { }
    public class UnityEngineUIImageWrap : Wrap<UnityEngine.UI.Image> { }
    public class UnityEngineUIToggleWrap : Wrap<UnityEngine.UI.Toggle> { }
    public class UnityEngineUIScrollRectWrap : Wrap<UnityEngine.UI.ScrollRect> { }
    public class UnityEngineUICanvasScalerWrap : Wrap<UnityEngine.UI.CanvasScaler> { }
    public class UnityEngineUIGraphicRaycasterWrap : Wrap<UnityEngine.UI.GraphicRaycaster> { }
    public class UnityEngineUIGraphicWrap : Wrap<UnityEngine.UI.Graphic> { }
    public class UnityEngineUIOutlineWrap : Wrap<UnityEngine.UI.Outline> { }
    public class UnityEngineUIShadowWrap : Wrap<UnityEngine.UI.Shadow> { }
    public class UnityEngineUISpriteStateWrap : Wrap<UnityEngine.UI.SpriteState> { }
    public class UnityEngineUILoopVerticalScrollRectWrap : Wrap<UnityEngine.UI.LoopVerticalScrollRect> { }
    public class UnityEngineUIDropdownWrap : Wrap<UnityEngine.UI.Dropdown> { }
    public class UnityEngineUIToggleGroupWrap : Wrap<UnityEngine.UI.ToggleGroup> { }
    public class UnityEngineUISliderWrap : Wrap<UnityEngine.UI.Slider> { }
    /// <summary>
    /// This one is written out by hand because Clipping is a static class, and C# forbids a static
    /// class as a type argument, so Wrap&lt;Clipping&gt; would not compile.
    /// </summary>
    public class UnityEngineUIClippingWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(UnityEngine.UI.Clipping)); } }
    public class UnityEngineUIContentSizeFitterWrap : Wrap<UnityEngine.UI.ContentSizeFitter> { }
    public class UnityEngineUIHorizontalLayoutGroupWrap : Wrap<UnityEngine.UI.HorizontalLayoutGroup> { }
    public class UnityEngineUIVerticalLayoutGroupWrap : Wrap<UnityEngine.UI.VerticalLayoutGroup> { }
    public class UnityEngineUIGridLayoutGroupWrap : Wrap<UnityEngine.UI.GridLayoutGroup> { }
    /// <summary>
    /// A nested enum is named by joining its outer and inner types, so InputField.ContentType gives
    /// UnityEngineUIInputFieldContentTypeWrap.
    /// </summary>
    public class UnityEngineUIInputFieldContentTypeWrap : Wrap<UnityEngine.UI.InputField.ContentType> { }
    public class UnityEngineRectTransformWrap : Wrap<UnityEngine.RectTransform> { }
    public class UnityEngineAudioSourceWrap : Wrap<UnityEngine.AudioSource> { }
    public class UnityEngineCanvasGroupWrap : Wrap<UnityEngine.CanvasGroup> { }
    public class UnityEngineCanvasWrap : Wrap<UnityEngine.Canvas> { }
    public class UnityEngineSpriteWrap : Wrap<UnityEngine.Sprite> { }
    public class UnityEngineAnimationWrap : Wrap<UnityEngine.Animation> { }
    public class UnityEngineAnimatorWrap : Wrap<UnityEngine.Animator> { }
    public class UnityEngineRuntimeAnimatorControllerWrap : Wrap<UnityEngine.RuntimeAnimatorController> { }
    public class UnityEngineColorWrap : Wrap<UnityEngine.Color> { }
    public class UnityEngineVector2Wrap : Wrap<UnityEngine.Vector2> { }
    public class UnityEngineVector3Wrap : Wrap<UnityEngine.Vector3> { }
    public class UnityEngineVector4Wrap : Wrap<UnityEngine.Vector4> { }
    /// <summary>
    /// Like PlayerPrefs here, the Time, SystemInfo, Mathf, Random, Application and Resources wraps
    /// name typeof directly; the call they make is the same one Wrap&lt;T&gt; makes.
    /// </summary>
    public class UnityEnginePlayerPrefsWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(UnityEngine.PlayerPrefs)); } }
    public class UnityEngineTimeWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(UnityEngine.Time)); } }
    public class UnityEngineWWWFormWrap : Wrap<UnityEngine.WWWForm> { }
    public class UnityEngineSystemInfoWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(UnityEngine.SystemInfo)); } }
    public class UnityEngineObjectWrap : Wrap<UnityEngine.Object> { }
    public class UnityEngineTransformWrap : Wrap<UnityEngine.Transform> { }
    public class UnityEngineAnimationCurveWrap : Wrap<UnityEngine.AnimationCurve> { }
    public class UnityEngineMathfWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(UnityEngine.Mathf)); } }
    public class UnityEngineRandomWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(UnityEngine.Random)); } }
    public class UnityEngineEventSystemsEventSystemWrap : Wrap<UnityEngine.EventSystems.EventSystem> { }
    public class UnityEngineApplicationWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(UnityEngine.Application)); } }
    public class UnityEngineWaitForSecondsWrap : Wrap<UnityEngine.WaitForSeconds> { }
    public class UnityEngineWaitForEndOfFrameWrap : Wrap<UnityEngine.WaitForEndOfFrame> { }
    public class UnityEngineWaitUntilWrap : Wrap<UnityEngine.WaitUntil> { }
    public class SpineUnitySkeletonDataAssetWrap : Wrap<Spine.Unity.SkeletonDataAsset> { }
    public class SpineUnitySkeletonGraphicWrap : Wrap<Spine.Unity.SkeletonGraphic> { }
    /// <summary>
    /// Wraps System.Object itself, whose members every C# object handed to Lua inherits.
    /// </summary>
    public class SystemObjectWrap : Wrap<System.Object> { }
    /// <summary>
    /// System.Math is a static class, so it can only be named through typeof here and never as a
    /// Wrap&lt;T&gt; argument.
    /// </summary>
    public class SystemMathWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(System.Math)); } }
    /// <summary>
    /// System.Random is a separate type from UnityEngine.Random, and each has its own wrap.
    /// </summary>
    public class SystemRandomWrap : Wrap<System.Random> { }
    public class SystemDateTimeWrap : Wrap<System.DateTime> { }
    /// <summary>
    /// Generic lists are registered one closed type at a time, since typeof(List&lt;int&gt;) and
    /// typeof(List&lt;string&gt;) are different types to reflection. The name spells the arity as
    /// _1_ and then the element type.
    /// </summary>
    public class SystemCollectionsGenericList_1_SystemInt32_Wrap : Wrap<System.Collections.Generic.List<System.Int32>> { }
    public class SystemCollectionsGenericList_1_SystemString_Wrap : Wrap<System.Collections.Generic.List<System.String>> { }
    public class SystemCollectionsGenericList_1_SystemSingle_Wrap : Wrap<System.Collections.Generic.List<System.Single>> { }
    public class SystemCollectionsGenericList_1_SystemDouble_Wrap : Wrap<System.Collections.Generic.List<System.Double>> { }
    public class SystemCollectionsGenericList_1_SystemObject_Wrap : Wrap<System.Collections.Generic.List<System.Object>> { }
    /// <summary>
    /// From here on the wraps cover the program's own classes; several of them, such as
    /// WebServiceController, are declared in this program with no members of their own.
    /// </summary>
    public class WebServiceControllerWrap : Wrap<WebServiceController> { }
    public class NotifyControllerWrap : Wrap<NotifyController> { }
    public class NotifyControllerTypeNotifyWrap : Wrap<NotifyController.TypeNotify> { }
    public class AssetbundlesManagerWrap : Wrap<AssetbundlesManager> { }
    public class XOAnalyticsManagerWrap : Wrap<XOAnalyticsManager> { }
    public class UILayerControllerWrap : Wrap<UILayerController> { }
    public class SpriteControllerWrap : Wrap<SpriteController> { }
    public class AudioControllerWrap : Wrap<AudioController> { }
    public class DatabaseWrap : Wrap<Database> { }
    public class MenuMiniGameWrap : Wrap<MenuMiniGame> { }
    public class MenuTopJackpotWrap : Wrap<MenuTopJackpot> { }
    public class RunSlotBackgroundWrap : Wrap<RunSlotBackground> { }
    public class GameConfigWrap : Wrap<GameConfig> { }
    public class CommonWrap : Wrap<Common> { }
    public class AssetFollowSceneWrap : Wrap<AssetFollowScene> { }
    public class DragGameMiniEventWrap : Wrap<DragGameMiniEvent> { }
    public class UniScrollButtonWrap : Wrap<UniScrollButton> { }
    public class UIProgressBarWrap : Wrap<UIProgressBar> { }
    public class XucXacWrap : Wrap<XucXac> { }
    public class ChipItemWrap : Wrap<ChipItem> { }
    public class TextDegreeWrap : Wrap<TextDegree> { }
    public class UIGameChatControllerWrap : Wrap<UIGameChatController> { }
    public class XOHuCommonWrap : Wrap<XOHuCommon> { }
    public class ESRoomDetailWrap : Wrap<ESRoomDetail> { }
    public class ESRoomListWrap : Wrap<ESRoomList> { }
    public class ESRoomWrap : Wrap<ESRoom> { }
    public class CardPoolingWrap : Wrap<CardPooling> { }
    /// <summary>
    /// Types in the XOLua namespace keep that namespace in the wrap name, which gives the doubled
    /// XOLuaXOLua prefix.
    /// </summary>
    public class XOLuaXOLuaBehaviourWrap : Wrap<XOLua.XOLuaBehaviour> { }
    public class XOLuaXOLuaEnvironmentWrap : Wrap<XOLua.XOLuaEnvironment> { }
    public class XOLuaXOLuaAnimationCurveWrap : Wrap<XOLua.XOLuaAnimationCurve> { }
    public class XOLuaXOLuaSkeletonAssetWrap : Wrap<XOLua.XOLuaSkeletonAsset> { }
    public class XOLuaXOLuaAnimationDataWrap : Wrap<XOLua.XOLuaAnimationData> { }
    public class LPopupWrap : Wrap<LPopup> { }
    public class UILayerWrap : Wrap<UILayer> { }
    public class UILayerSmartfoxWrap : Wrap<UILayerSmartfox> { }
    public class UILayerSocketIOWrap : Wrap<UILayerSocketIO> { }
    public class UILayerChildOrderWrap : Wrap<UILayerChildOrder> { }
    public class XOCountDownWrap : Wrap<XOCountDown> { }
    public class XOTextIncreaseWrap : Wrap<XOTextIncrease> { }
    public class XOTextValueChangeWrap : Wrap<XOTextValueChange> { }
    public class XOButtonWrap : Wrap<XOButton> { }
    public class XOKeyboardWrap : Wrap<XOKeyboard> { }
    public class XOLuaXOLuaSignalRServerWrap : Wrap<XOLua.XOLuaSignalRServer> { }
    public class XOButtonKeyboardWrap : Wrap<XOButtonKeyboard> { }
    public class XOButtonKeyboardManagerWrap : Wrap<XOButtonKeyboardManager> { }
    public class XOObjectPoolWrap : Wrap<XOObjectPool> { }
    public class XOObjectPoolManagerWrap : Wrap<XOObjectPoolManager> { }
    public class XOPageControllerWrap : Wrap<XOPageController> { }
    public class XOSkeletonReloadWrap : Wrap<XOSkeletonReload> { }
    public class XODebugWrap : Wrap<XODebug> { }
    public class XOSlotMachineWrap : Wrap<XOSlotMachine> { }
    public class XOSlotMachineColumnWrap : Wrap<XOSlotMachineColumn> { }
    public class XOSlotMachineItemWrap : Wrap<XOSlotMachineItem> { }
    public class XOSlotMachineLineWinWrap : Wrap<XOSlotMachineLineWin> { }
    public class LeanTweenWrap : Wrap<LeanTween> { }
    public class Sfs2XSmartFoxWrap : Wrap<Sfs2X.SmartFox> { }
    /// <summary>
    /// IRoomManager is an interface; typeof works for it as for any class, so the same
    /// Wrap&lt;T&gt; serves.
    /// </summary>
    public class Sfs2XEntitiesManagersIRoomManagerWrap : Wrap<Sfs2X.Entities.Managers.IRoomManager> { }
    public class Sfs2XEntitiesDataSFSObjectLiteWrap : Wrap<Sfs2X.Entities.Data.SFSObjectLite> { }
    public class Sfs2XEntitiesDataSFSArrayWrap : Wrap<Sfs2X.Entities.Data.SFSArray> { }
    public class Sfs2XEntitiesDataSFSArrayLiteWrap : Wrap<Sfs2X.Entities.Data.SFSArrayLite> { }
    public class Sfs2XEntitiesRoomWrap : Wrap<Sfs2X.Entities.Room> { }
    public class Sfs2XEntitiesUserWrap : Wrap<Sfs2X.Entities.User> { }
    public class Sfs2XEntitiesSFSRoomWrap : Wrap<Sfs2X.Entities.SFSRoom> { }
    public class Sfs2XEntitiesSFSUserWrap : Wrap<Sfs2X.Entities.SFSUser> { }
    public class Sfs2XEntitiesSFSBuddyWrap : Wrap<Sfs2X.Entities.SFSBuddy> { }
    public class Sfs2XEntitiesSFSConstantsWrap : Wrap<Sfs2X.Entities.SFSConstants> { }
    public class Sfs2XEntitiesVariablesSFSRoomVariableWrap : Wrap<Sfs2X.Entities.Variables.SFSRoomVariable> { }
    public class Sfs2XEntitiesVariablesSFSUserVariableWrap : Wrap<Sfs2X.Entities.Variables.SFSUserVariable> { }
    public class Sfs2XEntitiesVariablesSFSBuddyVariableWrap : Wrap<Sfs2X.Entities.Variables.SFSBuddyVariable> { }
    public class BestHTTPSocketIOSocketManagerWrap : Wrap<BestHTTP.SocketIO.SocketManager> { }
    public class BestHTTPSocketIOSocketWrap : Wrap<BestHTTP.SocketIO.Socket> { }
    public class BestHTTPSocketIOPacketWrap : Wrap<BestHTTP.SocketIO.Packet> { }
    /// <summary>
    /// The SignalR wraps cover the objects UILayerSignalR hands to Lua: the Connection that each
    /// OnSRS function receives, and the Hub on which the SRSRegisterHubFunction script calls On.
    /// </summary>
    public class BestHTTPSignalRConnectionWrap : Wrap<BestHTTP.SignalR.Connection> { }
    public class BestHTTPSignalRHubsHubWrap : Wrap<BestHTTP.SignalR.Hubs.Hub> { }
    /// <summary>
    /// The message wraps let Lua read what hub callbacks receive: the method calls, and the
    /// results, failures and progress of invocations.
    /// </summary>
    public class BestHTTPSignalRMessagesMethodCallMessageWrap : Wrap<BestHTTP.SignalR.Messages.MethodCallMessage> { }
    public class BestHTTPSignalRMessagesClientMessageWrap : Wrap<BestHTTP.SignalR.Messages.ClientMessage> { }
    public class BestHTTPSignalRMessagesResultMessageWrap : Wrap<BestHTTP.SignalR.Messages.ResultMessage> { }
    public class BestHTTPSignalRMessagesFailureMessageWrap : Wrap<BestHTTP.SignalR.Messages.FailureMessage> { }
    public class BestHTTPSignalRMessagesProgressMessageWrap : Wrap<BestHTTP.SignalR.Messages.ProgressMessage> { }
    public class UnityEngineBehaviourWrap : Wrap<UnityEngine.Behaviour> { }
    public class UnityEngineResourcesWrap { public static void __Register(RealStatePtr L) { Utils.ReflectionWrap(L, typeof(UnityEngine.Resources)); } }
    public class UnityEngineMonoBehaviourWrap : Wrap<UnityEngine.MonoBehaviour> { }
    public class UnityEngineParticleSystemWrap : Wrap<UnityEngine.ParticleSystem> { }
    public class UnityEngineCollision2DWrap : Wrap<UnityEngine.Collision2D> { }
    public class UnityEngineCollider2DWrap : Wrap<UnityEngine.Collider2D> { }
    public class UnityEngineCameraWrap : Wrap<UnityEngine.Camera> { }

    // A Lua table seen as an IEnumerator: MoveNext calls its MoveNext(self), Current reads its field.
    public class SystemCollectionsIEnumeratorBridge : LuaTable, IEnumerator
    {
        public SystemCollectionsIEnumeratorBridge(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        /// <summary>
        /// A factory with the constructor's signature, so a bridge can be made from a reference and
        /// an environment without naming this class.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv) { return new SystemCollectionsIEnumeratorBridge(reference, luaenv); }

        /// <summary>
        /// Current is read fresh on each access with Get&lt;object&gt;, so the Lua side must store
        /// the current item in the table's Current field before MoveNext returns. A function stored
        /// there is returned, not called.
        /// </summary>
        public object Current { get { return this.Get<object>("Current"); } }

        public bool MoveNext()
        {
            // The function is looked up on every step, so Lua may swap MoveNext between calls; the
            // using block disposes the C# LuaFunction handle each time.
            using (LuaFunction moveNext = this.Get<LuaFunction>("MoveNext"))
            {
                // Passes the table itself as the first argument, which is what Lua's colon form,
                // function t:MoveNext(), takes as self.
                object[] results = moveNext.Call(this);
                // Only a boolean true as the first result continues the loop; returning nothing,
                // nil, or a number such as 1 ends the iteration.
                return results.Length > 0 && results[0] is bool && (bool)results[0];
            }
        }

        public void Reset()
        {
            // Any values Reset returns are ignored.
            using (LuaFunction reset = this.Get<LuaFunction>("Reset"))
                reset.Call(this);
        }
    }
}
