using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the screen through fadePanel's Image: FadeIn moves alpha toward 1 (black) and FadeOut
/// toward 0, one frame's step per call, landing exactly on 1 or 0.
/// </summary>
public class FadingSript : MonoBehaviour {

	public GameObject fadePanel;
	public float alpha;
	// Alpha per second of real time, so a full fade takes about a second.
	public float fadeSpeed = 1f;

	public void FadeIn () {
		alpha = Mathf.MoveTowards(alpha, 1f, fadeSpeed * Time.unscaledDeltaTime);
		ShowAlpha();
	}

	public void FadeOut () {
		alpha = Mathf.MoveTowards(alpha, 0f, fadeSpeed * Time.unscaledDeltaTime);
		ShowAlpha();
	}

	void ShowAlpha () {
		Image panel = fadePanel.GetComponent<Image>();
		panel.color = new Color(panel.color.r, panel.color.g, panel.color.b, alpha);
	}
}
