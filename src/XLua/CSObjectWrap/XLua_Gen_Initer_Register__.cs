//auto-generated do not edit it

using System;
using XLua;
using System.Collections.Generic;
	
namespace XLua.CSObjectWrap
{
    public class XLua_Gen_Initer_Register__
	{ 
	    static void wrapInit0(LuaEnv luaenv, ObjectTranslator translator)
        {
			translator.DelayWrapLoader(typeof(UnityEngine.Events.UnityEvent), UnityEngineEventsUnityEventWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.GameObject), UnityEngineGameObjectWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.TextAsset), UnityEngineTextAssetWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Text), UnityEngineUITextWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Button), UnityEngineUIButtonWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.InputField), UnityEngineUIInputFieldWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Image), UnityEngineUIImageWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Toggle), UnityEngineUIToggleWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.ScrollRect), UnityEngineUIScrollRectWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.CanvasScaler), UnityEngineUICanvasScalerWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.GraphicRaycaster), UnityEngineUIGraphicRaycasterWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Graphic), UnityEngineUIGraphicWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Outline), UnityEngineUIOutlineWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Shadow), UnityEngineUIShadowWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.SpriteState), UnityEngineUISpriteStateWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.LoopVerticalScrollRect), UnityEngineUILoopVerticalScrollRectWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Dropdown), UnityEngineUIDropdownWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.ToggleGroup), UnityEngineUIToggleGroupWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Slider), UnityEngineUISliderWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.Clipping), UnityEngineUIClippingWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.ContentSizeFitter), UnityEngineUIContentSizeFitterWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.HorizontalLayoutGroup), UnityEngineUIHorizontalLayoutGroupWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.VerticalLayoutGroup), UnityEngineUIVerticalLayoutGroupWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.GridLayoutGroup), UnityEngineUIGridLayoutGroupWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.UI.InputField.ContentType), UnityEngineUIInputFieldContentTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.RectTransform), UnityEngineRectTransformWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.AudioSource), UnityEngineAudioSourceWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.CanvasGroup), UnityEngineCanvasGroupWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Canvas), UnityEngineCanvasWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Sprite), UnityEngineSpriteWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Animation), UnityEngineAnimationWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Animator), UnityEngineAnimatorWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.RuntimeAnimatorController), UnityEngineRuntimeAnimatorControllerWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Color), UnityEngineColorWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Vector2), UnityEngineVector2Wrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Vector3), UnityEngineVector3Wrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Vector4), UnityEngineVector4Wrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.PlayerPrefs), UnityEnginePlayerPrefsWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Time), UnityEngineTimeWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.WWWForm), UnityEngineWWWFormWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.SystemInfo), UnityEngineSystemInfoWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Object), UnityEngineObjectWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Transform), UnityEngineTransformWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.AnimationCurve), UnityEngineAnimationCurveWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Mathf), UnityEngineMathfWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Random), UnityEngineRandomWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.EventSystems.EventSystem), UnityEngineEventSystemsEventSystemWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Application), UnityEngineApplicationWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.WaitForSeconds), UnityEngineWaitForSecondsWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.WaitForEndOfFrame), UnityEngineWaitForEndOfFrameWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.WaitUntil), UnityEngineWaitUntilWrap.__Register);
        }
		
		
	    static void wrapInit1(LuaEnv luaenv, ObjectTranslator translator)
        {
			translator.DelayWrapLoader(typeof(Spine.Unity.SkeletonDataAsset), SpineUnitySkeletonDataAssetWrap.__Register);
			translator.DelayWrapLoader(typeof(Spine.Unity.SkeletonGraphic), SpineUnitySkeletonGraphicWrap.__Register);
			translator.DelayWrapLoader(typeof(System.Object), SystemObjectWrap.__Register);
			translator.DelayWrapLoader(typeof(System.Math), SystemMathWrap.__Register);
			translator.DelayWrapLoader(typeof(System.Random), SystemRandomWrap.__Register);
			translator.DelayWrapLoader(typeof(System.DateTime), SystemDateTimeWrap.__Register);
			translator.DelayWrapLoader(typeof(System.Collections.Generic.List<System.Int32>), SystemCollectionsGenericList_1_SystemInt32_Wrap.__Register);
			translator.DelayWrapLoader(typeof(System.Collections.Generic.List<System.String>), SystemCollectionsGenericList_1_SystemString_Wrap.__Register);
			translator.DelayWrapLoader(typeof(System.Collections.Generic.List<System.Single>), SystemCollectionsGenericList_1_SystemSingle_Wrap.__Register);
			translator.DelayWrapLoader(typeof(System.Collections.Generic.List<System.Double>), SystemCollectionsGenericList_1_SystemDouble_Wrap.__Register);
			translator.DelayWrapLoader(typeof(System.Collections.Generic.List<System.Object>), SystemCollectionsGenericList_1_SystemObject_Wrap.__Register);
			translator.DelayWrapLoader(typeof(WebServiceController), WebServiceControllerWrap.__Register);
			translator.DelayWrapLoader(typeof(FacebookManager), FacebookManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(NotifyController), NotifyControllerWrap.__Register);
			translator.DelayWrapLoader(typeof(NotifyController.TypeNotify), NotifyControllerTypeNotifyWrap.__Register);
			translator.DelayWrapLoader(typeof(AssetbundlesManager), AssetbundlesManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(XOAnalyticsManager), XOAnalyticsManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(XOAnalyticsCode), XOAnalyticsCodeWrap.__Register);
			translator.DelayWrapLoader(typeof(UILayerController), UILayerControllerWrap.__Register);
			translator.DelayWrapLoader(typeof(SpriteController), SpriteControllerWrap.__Register);
			translator.DelayWrapLoader(typeof(AudioController), AudioControllerWrap.__Register);
			translator.DelayWrapLoader(typeof(Database), DatabaseWrap.__Register);
			translator.DelayWrapLoader(typeof(MenuMiniGame), MenuMiniGameWrap.__Register);
			translator.DelayWrapLoader(typeof(MenuTopJackpot), MenuTopJackpotWrap.__Register);
			translator.DelayWrapLoader(typeof(RunSlotBackground), RunSlotBackgroundWrap.__Register);
			translator.DelayWrapLoader(typeof(GameConfig), GameConfigWrap.__Register);
			translator.DelayWrapLoader(typeof(Common), CommonWrap.__Register);
			translator.DelayWrapLoader(typeof(FileHelper), FileHelperWrap.__Register);
			translator.DelayWrapLoader(typeof(AssetFollowScene), AssetFollowSceneWrap.__Register);
			translator.DelayWrapLoader(typeof(DragGameMiniEvent), DragGameMiniEventWrap.__Register);
			translator.DelayWrapLoader(typeof(UniScrollButton), UniScrollButtonWrap.__Register);
			translator.DelayWrapLoader(typeof(UIProgressBar), UIProgressBarWrap.__Register);
			translator.DelayWrapLoader(typeof(UserPlayingInfo), UserPlayingInfoWrap.__Register);
			translator.DelayWrapLoader(typeof(XucXac), XucXacWrap.__Register);
			translator.DelayWrapLoader(typeof(ChipItem), ChipItemWrap.__Register);
			translator.DelayWrapLoader(typeof(TextDegree), TextDegreeWrap.__Register);
			translator.DelayWrapLoader(typeof(UIGameChatController), UIGameChatControllerWrap.__Register);
			translator.DelayWrapLoader(typeof(XOHuCommon), XOHuCommonWrap.__Register);
			translator.DelayWrapLoader(typeof(ESRoomDetail), ESRoomDetailWrap.__Register);
			translator.DelayWrapLoader(typeof(ESRoomList), ESRoomListWrap.__Register);
			translator.DelayWrapLoader(typeof(ESRoom), ESRoomWrap.__Register);
			translator.DelayWrapLoader(typeof(CardPooling), CardPoolingWrap.__Register);
			translator.DelayWrapLoader(typeof(XOLua.XOLuaBehaviour), XOLuaXOLuaBehaviourWrap.__Register);
			translator.DelayWrapLoader(typeof(XOLua.XOLuaEnvironment), XOLuaXOLuaEnvironmentWrap.__Register);
			translator.DelayWrapLoader(typeof(XOLua.XOLuaAnimationCurve), XOLuaXOLuaAnimationCurveWrap.__Register);
			translator.DelayWrapLoader(typeof(XOLua.XOLuaSkeletonAsset), XOLuaXOLuaSkeletonAssetWrap.__Register);
			translator.DelayWrapLoader(typeof(XOLua.XOLuaAnimationData), XOLuaXOLuaAnimationDataWrap.__Register);
			translator.DelayWrapLoader(typeof(LPopup), LPopupWrap.__Register);
			translator.DelayWrapLoader(typeof(UILayer), UILayerWrap.__Register);
			translator.DelayWrapLoader(typeof(UILayerSmartfox), UILayerSmartfoxWrap.__Register);
			translator.DelayWrapLoader(typeof(UILayerSocketIO), UILayerSocketIOWrap.__Register);
        }
		
		
	    static void wrapInit2(LuaEnv luaenv, ObjectTranslator translator)
        {
			translator.DelayWrapLoader(typeof(UILayerSignalR), UILayerSignalRWrap.__Register);
			translator.DelayWrapLoader(typeof(UILayerChildOrder), UILayerChildOrderWrap.__Register);
			translator.DelayWrapLoader(typeof(XOCountDown), XOCountDownWrap.__Register);
			translator.DelayWrapLoader(typeof(XOTextIncrease), XOTextIncreaseWrap.__Register);
			translator.DelayWrapLoader(typeof(XOTextValueChange), XOTextValueChangeWrap.__Register);
			translator.DelayWrapLoader(typeof(XOButton), XOButtonWrap.__Register);
			translator.DelayWrapLoader(typeof(XOKeyboard), XOKeyboardWrap.__Register);
			translator.DelayWrapLoader(typeof(XOLua.XOLuaSignalRServer), XOLuaXOLuaSignalRServerWrap.__Register);
			translator.DelayWrapLoader(typeof(XOButtonKeyboard), XOButtonKeyboardWrap.__Register);
			translator.DelayWrapLoader(typeof(XOButtonKeyboardManager), XOButtonKeyboardManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(XOObjectPool), XOObjectPoolWrap.__Register);
			translator.DelayWrapLoader(typeof(XOObjectPoolManager), XOObjectPoolManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(XOPageController), XOPageControllerWrap.__Register);
			translator.DelayWrapLoader(typeof(XOSkeletonReload), XOSkeletonReloadWrap.__Register);
			translator.DelayWrapLoader(typeof(XODebug), XODebugWrap.__Register);
			translator.DelayWrapLoader(typeof(XOSlotMachine), XOSlotMachineWrap.__Register);
			translator.DelayWrapLoader(typeof(XOSlotMachineColumn), XOSlotMachineColumnWrap.__Register);
			translator.DelayWrapLoader(typeof(XOSlotMachineItem), XOSlotMachineItemWrap.__Register);
			translator.DelayWrapLoader(typeof(XOSlotMachineLineWin), XOSlotMachineLineWinWrap.__Register);
			translator.DelayWrapLoader(typeof(LeanTween), LeanTweenWrap.__Register);
			translator.DelayWrapLoader(typeof(LeanTweenType), LeanTweenTypeWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.SmartFox), Sfs2XSmartFoxWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Managers.IRoomManager), Sfs2XEntitiesManagersIRoomManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Managers.IUserManager), Sfs2XEntitiesManagersIUserManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Managers.IBuddyManager), Sfs2XEntitiesManagersIBuddyManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Data.SFSObject), Sfs2XEntitiesDataSFSObjectWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Data.SFSObjectLite), Sfs2XEntitiesDataSFSObjectLiteWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Data.SFSArray), Sfs2XEntitiesDataSFSArrayWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Data.SFSArrayLite), Sfs2XEntitiesDataSFSArrayLiteWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Room), Sfs2XEntitiesRoomWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.User), Sfs2XEntitiesUserWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.SFSRoom), Sfs2XEntitiesSFSRoomWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.SFSUser), Sfs2XEntitiesSFSUserWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.SFSBuddy), Sfs2XEntitiesSFSBuddyWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.SFSConstants), Sfs2XEntitiesSFSConstantsWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Variables.SFSRoomVariable), Sfs2XEntitiesVariablesSFSRoomVariableWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Variables.SFSUserVariable), Sfs2XEntitiesVariablesSFSUserVariableWrap.__Register);
			translator.DelayWrapLoader(typeof(Sfs2X.Entities.Variables.SFSBuddyVariable), Sfs2XEntitiesVariablesSFSBuddyVariableWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SocketIO.SocketManager), BestHTTPSocketIOSocketManagerWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SocketIO.Socket), BestHTTPSocketIOSocketWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SocketIO.Packet), BestHTTPSocketIOPacketWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SignalR.Connection), BestHTTPSignalRConnectionWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SignalR.Hubs.Hub), BestHTTPSignalRHubsHubWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SignalR.Messages.MethodCallMessage), BestHTTPSignalRMessagesMethodCallMessageWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SignalR.Messages.ClientMessage), BestHTTPSignalRMessagesClientMessageWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SignalR.Messages.ResultMessage), BestHTTPSignalRMessagesResultMessageWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SignalR.Messages.FailureMessage), BestHTTPSignalRMessagesFailureMessageWrap.__Register);
			translator.DelayWrapLoader(typeof(BestHTTP.SignalR.Messages.ProgressMessage), BestHTTPSignalRMessagesProgressMessageWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Behaviour), UnityEngineBehaviourWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Resources), UnityEngineResourcesWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.MonoBehaviour), UnityEngineMonoBehaviourWrap.__Register);
        }
		
		
	    static void wrapInit3(LuaEnv luaenv, ObjectTranslator translator)
        {
			translator.DelayWrapLoader(typeof(UnityEngine.ParticleSystem), UnityEngineParticleSystemWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Collision2D), UnityEngineCollision2DWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Collider2D), UnityEngineCollider2DWrap.__Register);
			translator.DelayWrapLoader(typeof(UnityEngine.Camera), UnityEngineCameraWrap.__Register);
        }
		
		static void Init(LuaEnv luaenv, ObjectTranslator translator)
		{
			wrapInit0(luaenv, translator);
			wrapInit1(luaenv, translator);
			wrapInit2(luaenv, translator);
			wrapInit3(luaenv, translator);
			translator.AddInterfaceBridgeCreator(typeof(System.Collections.IEnumerator), SystemCollectionsIEnumeratorBridge.__Create);
			
		}
		
		static XLua_Gen_Initer_Register__()
		{
		    XLua.LuaEnv.AddIniter(Init);
		}
		
		
	}
}
