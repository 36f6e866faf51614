/*
 * Scene controller that shows the quality review page in a web view. OnAwake finds the panel and
 * spawns a loading animation under it. OnStart finds two close pop-up objects, opens the review
 * URL, then hides the animation and both objects. SendWebViewStatus, when passed false, picks the
 * next scene from VLScenePrefs.Next.
 */
using UnityEngine;

public class QualityReviewController : AbstractVLSceneController
{
    private const string QualityReviewControllerName = "QualityReviewController";

    // Prefab
    private const string prefabLoadingName = "Prefabs/LoadingAnimation";

    // Object name
    private const string LoadingDlQualityReviewName = "LoadingDlQualityReview";
    private const string PanelBgName = "QualityReviewPanel";

    // GameObject
    private GameObject LoadingAnimation;
    private GameObject panelBg;
    private GameObject UniWebViewbgClose;
    private GameObject UniWebViewzoneClose;
    
    private bool isNoticeLinkWebViewOpen = true;

    public QualityReviewController()
    {
    }

    protected override void OnAwake()
    {
        // This must run before InitLoadingAnimation, which parents the animation to panelBg.
        panelBg = VLGameObjectUtil.GetComponentGameObject(panelBg, PanelBgName);
        InitLoadingAnimation();
    }

    protected override void OnStart()
    {
        // Both objects must be active here, since GameObject.Find skips inactive objects and
        // SetActive below would fail on null.
        UniWebViewbgClose = GameObject.Find("BgClosePopUp");
        UniWebViewzoneClose = GameObject.Find("ZoneClosePopUp");
        OpenWebViewTypeDefault(VLCgi.ViewQualityReview.UrlWithParams);
        LoadingAnimation.SetActive(false);

        UniWebViewbgClose.SetActive(false);
        UniWebViewzoneClose.SetActive(false);
    }

    protected override void OnUpdate()
    {
    }

    private void SendWebViewStatus(bool isOpen)
    {
        // A true status changes nothing.
        if (!isOpen)
        {
            LoadingAnimation.SetActive(false);

            // For example, "extra" leads to ExtraSelect, and any other value, null included, leads
            // to Home.
            if (VLScenePrefs.Next == "story_select")
            {
                this.MoveScene(VLScene.StorySelect);
            }
            else if (VLScenePrefs.Next == "extra")
            {
                this.MoveScene(VLScene.ExtraSelect);
            }
            else
            {
                this.MoveScene(VLScene.Home);
            }
        }
        else
        {
            return;
        }
    }

    private void InitLoadingAnimation()
    {
        this.LoadingAnimation = (GameObject)Object.Instantiate(Resources.Load(prefabLoadingName));
        this.LoadingAnimation.name = LoadingDlQualityReviewName;
        this.LoadingAnimation.transform.parent = panelBg.transform;
        // The position is local, so it is an offset from panelBg.
        this.LoadingAnimation.transform.localPosition = new Vector3(320f, -180f, 0f);
        this.LoadingAnimation.transform.localScale = new Vector3(1, 1, 1);
        this.LoadingAnimation.SetActive(true);
    }
}
