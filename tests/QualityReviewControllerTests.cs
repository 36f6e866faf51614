/*
 * For each value of VLScenePrefs.Next, builds the review scene's objects and runs Awake and Start.
 * It then checks the web view's address and that the loading object and pop-ups are hidden, and
 * that closing the view moves to the matching scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Vapl4;
using Xunit;

public class QualityReviewControllerTests
{
	[Theory]
	[InlineData("story_select", "StorySelect")]
	[InlineData("extra", "ExtraSelect")]
	[InlineData(null, "Home")]
	public void OpensTheReviewAndMovesOnWhenClosed(string next, string scene)
	{
		SceneManager.LoadScene("QualityReview");
		GameObject panel = new GameObject("QualityReviewPanel");
		GameObject bgClose = new GameObject("BgClosePopUp");
		GameObject zoneClose = new GameObject("ZoneClosePopUp");
		GameObject controller = new GameObject("QualityReviewController");
		controller.AddComponent<QualityReviewController>();
		// A uid of "a b" shows that the id is percent-escaped in the query, giving "a%20b".
		VLCgi.SetConfig(new GameConfig { BaseUrl = "http://localhost", DlapUid = "a b" });

		controller.SendMessage("Awake");
		// Awake creates this loading object under the panel, and Start hides it along with both
		// close pop-ups.
		GameObject loading = GameObject.Find("LoadingDlQualityReview");
		Assert.Same(panel.transform, loading.transform.parent);
		controller.SendMessage("Start");
		UniWebView webView = controller.GetComponent<UniWebView>();
		Assert.Equal("http://localhost/view_quality_review.cgi?dlap_uid=a%20b", webView.Url);
		Assert.False(loading.activeSelf);
		Assert.False(bgClose.activeSelf);
		Assert.False(zoneClose.activeSelf);

		// story_select leads to StorySelect, extra to ExtraSelect, and null to Home.
		VLScenePrefs.Next = next;
		webView.CloseByUser();
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
	}
}
