/*
 * Runs a Facebook login in an embedded browser and passes the access token to a Lua behaviour.
 * Init stores the callback and login link, then either starts Login directly or first logs out a
 * previous session. While isLoginFacebook is set, each page load is checked for the login_success
 * redirect. When it appears, the token is cut from the URL fragment and stored in the static
 * fbSessionKey. The layer then closes and OnFacebookWebViewResult is invoked.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;
using ZenFulcrum.EmbeddedBrowser;
using System.Text.RegularExpressions;

public class LLoginFacebookPC : UILayer
{
    /// <summary>
    /// Static, so it is shared by all instances and survives layer reuse. It is set only after a
    /// token reaches a non-null Lua callback, and when true it makes the next Init log out first.
    /// </summary>
    public static bool isLogined;
    public static string fbSessionKey;
    [Space(20)]
    public Browser webView;
    public GameObject gLoading;
    public GameObject gLoutOutLoading;

    Action Done;
    bool isLoginFacebook = false;

    string linkLogin;
    XOLua.XOLuaBehaviour xoLuaCallback;

    public override void StartLayer()
    {
        base.StartLayer();
        webView.onLoad += (json) =>
        {
            gLoading.SetActive(false);
            XODebug.LogWarning(json.AsJSON);
            var url = webView.Url;
            if (isLoginFacebook)
            {
                gLoutOutLoading.SetActive(false);
                if (url.Contains("https://www.facebook.com/connect/login_success.html#access_token="))
                {
                    var token = url.Replace("https://www.facebook.com/connect/login_success.html#access_token=", "");
                    // Example: a remainder of ABC&expires_in=5000 leaves ABC; without that marker
                    // the whole remainder is kept as the token.
                    token = Regex.Split(token, "&expires_in")[0];
                    fbSessionKey = token;
                    Close();
                    if (xoLuaCallback != null)
                    {
                        xoLuaCallback.InvokeLua("OnFacebookWebViewResult", token);
                        // Set only when a callback exists, so without one the next Init goes
                        // straight to Login.
                        isLogined = true;
                    }
                }
            }
            else
            {
                // Reached while isLoginFacebook is false, as after Init's logout path; any loaded
                // URL containing facebook.com starts Login.
                if (url.Contains("https://www.facebook.com/"))
                {
                    Login();
                }
            }
        };
    }

    public override void ShowLayer()
    {
        base.ShowLayer();
    }

    public override void ReloadLayer()
    {
        base.ReloadLayer();
    }

    public override void EnableLayer()
    {
        base.EnableLayer();
    }

    public override void DisableLayer()
    {
        base.DisableLayer();
    }

    public override void HideLayer()
    {
        base.HideLayer();
        // Stopping the page and turning the spinner back on leaves the layer in its loading state
        // for the next Init.
        webView.Stop();
        gLoading.SetActive(true);
    }

    public override void BeforeHideLayer()
    {
        base.BeforeHideLayer();
    }

    public void Init(XOLua.XOLuaBehaviour xoLuaTemp, string linkLoginTemp)
    {
        xoLuaCallback = xoLuaTemp;
        linkLogin = linkLoginTemp;
        // A prior session first has its c_user cookie expired, then facebook.com is reloaded. With
        // isLoginFacebook false, that load calls Login from onLoad, also when the layer is reused.
        if (isLogined)
        {
            isLoginFacebook = false;
            gLoading.SetActive(true);
            gLoutOutLoading.SetActive(true);
            webView.EvalJS("document.cookie='c_user=;domain=.facebook.com;path=/;expires=Thu, 01 Jan 1970 00:00:01 GMT';", "scripted command");
            isLogined = false;
            webView.LoadURL("https://www.facebook.com/");
        }
        else
        {
            Login();
        }
    }

    public void Login()
    {
        // Set before loading, so the next onLoad is handled as part of the login flow rather than
        // the logout reload.
        isLoginFacebook = true;
        gLoading.SetActive(true);
        webView.LoadURL(linkLogin);
    }

}
