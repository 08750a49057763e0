/*
 * Runs a pop-up message box drawn with TextMesh labels, with up to three buttons (OK, NO, GO) and
 * a close button. The caller fills it through one of the SetText methods, and Update drives it
 * from mouse raycasts. Each frame, Update stores the name of the collider under the pointer in
 * hitGameObjectName and passes it to the press, hold and release checks. Those checks compare the
 * name with fixed prefixes plus the _name suffix. A press tints a button yellow and sets its flag,
 * moving off restores white, and a release runs the action chosen by Go_Type.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ani_MessageTip : MonoBehaviour
{
    public TextMesh TM_Text;

    public TextMesh TM_Text_Left;

    public TextMesh TM_TextGO;

    public TextMesh TM_TextNO;

    public TextMesh TM_TextOK;

    public GameObject obj_GO;

    public GameObject obj_NO;

    public GameObject obj_OK;

    public GameObject obj_Close;

    public Font font;

    /// <summary>
    /// Action key read on release. OK handles "ShowAD", "Nothing" and "CloseApp", and GO handles
    /// "AdsPoint". After OK, any other value leaves the box open.
    /// </summary>
    public string Go_Type;

    /// <summary>
    /// Each of these three flags is true while its button is tinted, so ChkButton restores only
    /// buttons that ChkButtonDown highlighted.
    /// </summary>
    private bool obj_GO_sw;

    private bool obj_OK_sw;

    private bool obj_NO_sw;

    /// <summary>
    /// Suffix set by SetTextEx and appended to every button name compared in the checks. It stays
    /// empty when only SetText is used, so the plain prefixes must match then.
    /// </summary>
    private string _name;

    private GameObject Tip;

    private Ani_MessageTip Js_Tip;

    /// <summary>
    /// Name of the collider hit by the latest successful raycast. It is only overwritten when a ray
    /// hits something.
    /// </summary>
    private string hitGameObjectName;

    public Ani_MessageTip()
    {
        Go_Type = string.Empty;
        _name = string.Empty;
        hitGameObjectName = string.Empty;
    }
    public virtual void Start()
    {
        // Only language mode 0 swaps fonts, and TM_Text_Left and TM_TextOK keep their assigned
        // fonts. Assigning font.material as the sharedMaterial makes each renderer draw with the
        // new font's glyph texture.
        if (GameData.LanguageMode == 0)
        {
            TM_Text.font = this.font;
            TM_Text.GetComponent<Renderer>().sharedMaterial = font.material;
            TM_TextGO.font = this.font;
            TM_TextGO.GetComponent<Renderer>().sharedMaterial = font.material;
            TM_TextNO.font = this.font;
            TM_TextNO.GetComponent<Renderer>().sharedMaterial = font.material;
        }
    }
    public virtual void SetTM_TextColor(Color cc)
    {
        TM_Text.color = cc;
    }
    /// <summary>
    /// Left-aligned variant; note that Btn_OK comes last, after go_Type. It hides buttons whose
    /// label is empty but never reactivates any, so a button hidden by an earlier call stays
    /// hidden. Button names and _name are left as they were.
    /// </summary>
    public virtual void SetText_Left(string ShowTxt, string Btn_NO, string Btn_GO, string go_Type, string Btn_OK)
    {
        TM_Text.text = string.Empty;
        TM_Text_Left.text = ShowTxt;
        TM_TextGO.text = string.Empty;
        TM_TextNO.text = string.Empty;
        TM_TextOK.text = string.Empty;
        if (Btn_GO != string.Empty)
        {
            TM_TextGO.text = Btn_GO;
        }
        else
        {
            obj_GO.SetActive(false);
        }
        if (Btn_NO != string.Empty)
        {
            TM_TextNO.text = Btn_NO;
        }
        else
        {
            obj_NO.SetActive(false);
        }
        if (Btn_OK != string.Empty)
        {
            TM_TextOK.text = Btn_OK;
        }
        else
        {
            obj_OK.SetActive(false);
        }
        Go_Type = go_Type;
    }
    /// <summary>
    /// Like SetText, but it also stores _nn as the name suffix and appends it to the close button
    /// and to each shown button, so separate boxes can be told apart by raycast. Call it once per
    /// box: every call appends again to the object names, while _name holds the suffix only once.
    /// </summary>
    public virtual void SetTextEx(string ShowTxt, string Btn_NO, string Btn_GO, string Btn_OK, string go_Type, string _nn)
    {
        TM_Text.text = ShowTxt;
        TM_Text_Left.text = string.Empty;
        _name = _nn;
        obj_Close.name += _nn;
        if (Btn_GO != string.Empty)
        {
            TM_TextGO.text = Btn_GO;
            obj_GO.name += _nn;
            obj_GO.SetActive(true);
        }
        else
        {
            obj_GO.SetActive(false);
        }
        if (Btn_NO != string.Empty)
        {
            TM_TextNO.text = Btn_NO;
            obj_NO.name += _nn;
            obj_NO.SetActive(true);
        }
        else
        {
            obj_NO.SetActive(false);
        }
        if (Btn_OK != string.Empty)
        {
            TM_TextOK.text = Btn_OK;
            obj_OK.name += _nn;
            obj_OK.SetActive(true);
        }
        else
        {
            obj_OK.SetActive(false);
        }
        Go_Type = go_Type;
    }
    /// <summary>
    /// Shows centred text, activates each button whose label is non-empty and hides the rest.
    /// Unlike SetText_Left it re-enables buttons. It leaves names and _name untouched, so matching
    /// uses whatever suffix is already set.
    /// </summary>
    public virtual void SetText(string ShowTxt, string Btn_NO, string Btn_GO, string Btn_OK, string go_Type)
    {
        TM_Text.text = ShowTxt;
        TM_Text_Left.text = string.Empty;
        if (Btn_GO != string.Empty)
        {
            TM_TextGO.text = Btn_GO;
            obj_GO.SetActive(true);
        }
        else
        {
            obj_GO.SetActive(false);
        }
        if (Btn_NO != string.Empty)
        {
            TM_TextNO.text = Btn_NO;
            obj_NO.SetActive(true);
        }
        else
        {
            obj_NO.SetActive(false);
        }
        if (Btn_OK != string.Empty)
        {
            TM_TextOK.text = Btn_OK;
            obj_OK.SetActive(true);
        }
        else
        {
            obj_OK.SetActive(false);
        }
        Go_Type = go_Type;
    }
    /// <summary>
    /// Only deactivates the object; it is not destroyed, and Update stops running until something
    /// reactivates it.
    /// </summary>
    public virtual void CloseBox()
    {
        this.gameObject.SetActive(false);
    }
    public virtual void OnApplicationPause(bool pauseStatus)
    {
    }
    /// <summary>
    /// Prefers a Camera on this same object, otherwise Camera.main. The result turns the mouse
    /// position into a ray.
    /// </summary>
    public virtual Camera FindCamera()
    {
        if (this.GetComponent<Camera>())
        {
            return this.GetComponent<Camera>();
        }
        return Camera.main;
    }
    /// <summary>
    /// Press handling: tints the pressed button yellow and sets its flag. Reading Renderer.material
    /// gives that renderer its own material instance, so other objects sharing the material keep
    /// their colour.
    /// </summary>
    public virtual void ChkButtonDown()
    {
        if (hitGameObjectName == "AllMessage_OK" + _name)
        {
            obj_OK.GetComponent<Renderer>().material.color = Color.yellow;
            obj_OK_sw = true;
        }
        if (hitGameObjectName == "AllMessage_NO" + _name)
        {
            obj_NO.GetComponent<Renderer>().material.color = Color.yellow;
            obj_NO_sw = true;
        }
        if (hitGameObjectName == "AllMessage_GO" + _name)
        {
            obj_GO.GetComponent<Renderer>().material.color = Color.yellow;
            obj_GO_sw = true;
        }
    }
    /// <summary>
    /// Runs every frame the button is held over a collider and un-tints any flagged button no
    /// longer under the pointer. Dragging back onto the button does not re-tint it, because only
    /// ChkButtonDown sets the flags.
    /// </summary>
    public virtual void ChkButton()
    {
        if (obj_OK_sw)
        {
            if (hitGameObjectName != "AllMessage_OK" + _name)
            {
                obj_OK.GetComponent<Renderer>().material.color = Color.white;
                obj_OK_sw = false;
            }
        }
        if (obj_NO_sw)
        {
            if (hitGameObjectName != "AllMessage_NO" + _name)
            {
                obj_NO.GetComponent<Renderer>().material.color = Color.white;
                obj_NO_sw = false;
            }
        }
        if (obj_GO_sw)
        {
            if (hitGameObjectName != "AllMessage_GO" + _name)
            {
                obj_GO.GetComponent<Renderer>().material.color = Color.white;
                obj_GO_sw = false;
            }
        }
    }
    /// <summary>
    /// A release over a button runs its action even if the press began elsewhere, because only the
    /// current hit name is compared.
    /// </summary>
    public virtual void ChkButtonUp()
    {
        if (hitGameObjectName == "AllMessage_OK" + _name)
        {
            obj_OK.GetComponent<Renderer>().material.color = Color.white;
            obj_OK_sw = false;
            // "ShowAD" passes flow names to two other classes and then closes, "Nothing" just
            // closes, and "CloseApp" quits without closing. Any other Go_Type keeps the box open.
            switch (Go_Type)
            {
                case "ShowAD":
                    PlayMaLiGame.SetPlayFlow_A("PA_Ads_cnt01");
                    Play_S31Roll.ChangePlayFlow("Pa_Ads_cnt01");
                    CloseBox();
                    break;

                case "Nothing":
                    CloseBox();
                    break;

                case "CloseApp":
                    Application.Quit();
                    break;

                default:
                    break;
            }
        }
        // The close button and NO both just close the box.
        if (hitGameObjectName == "AllMessageCloseBTN" + _name)
        {
            CloseBox();
        }
        if (hitGameObjectName == "AllMessage_NO" + _name)
        {
            obj_NO.GetComponent<Renderer>().material.color = Color.white;
            obj_NO_sw = false;
            CloseBox();
        }
        if (hitGameObjectName == "AllMessage_GO" + _name)
        {
            obj_GO.GetComponent<Renderer>().material.color = Color.white;
            obj_GO_sw = false;
            // For "AdsPoint": if IsVideoLoaded is "Yes" it becomes "Show". Otherwise a ready Unity
            // Ads rewarded ad is shown, and failing that Ads_Flow is set to "ShowAds_OK". The box
            // closes after GO for every Go_Type.
            switch (Go_Type)
            {
                case "AdsPoint":
                    if (AdmobInfo.IsVideoLoaded == "Yes")
                    {
                        AdmobInfo.IsVideoLoaded = "Show";
                    }
                    else
                    {
                        if (GsMain.MyUnityADS.IsReady())
                        {
                            GsMain.MyUnityADS.ShowRewardedAd();
                        }
                        else
                        {
                            UnityAdsInfo.Ads_Flow = "ShowAds_OK";
                        }
                    }
                    break;
                default:
                    break;
            }
            CloseBox();
        }
    }
    /// <summary>
    /// Order matters on the press frame: both the hold check and the press check run, so ChkButton
    /// sees no flags yet and ChkButtonDown then tints. Each step casts its own ray up to 1000
    /// units, and a miss skips that step.
    /// </summary>
    public virtual void Update()
    {
        RaycastHit raycastHit;
        // While the shared flag stays true, every active tip box closes on its next frame,
        // including one opened after the flag was set.
        if (GameData.NeedCloseTipBox)
        {
            CloseBox();
        }
        Camera camera = FindCamera();
        if ((Input.GetMouseButton(0) && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f)))
        {
            hitGameObjectName = raycastHit.collider.gameObject.name;
            ChkButton();
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
            {
                hitGameObjectName = raycastHit.collider.gameObject.name;
                ChkButtonUp();
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            if (Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000f))
            {
                hitGameObjectName = raycastHit.collider.gameObject.name;
                ChkButtonDown();
            }
        }
    }
}
