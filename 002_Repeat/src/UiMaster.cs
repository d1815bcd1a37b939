/*
 * One scene instance is reached through static methods, so callers need Awake to have run first.
 * It fades the button prompt texts and a full-screen overlay, forwards demo-end show and hide, and
 * plays death animations with a lives countdown.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UiMaster : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; if more than one instance exists, the last to wake wins.
	/// </summary>
	private static UiMaster script;

	public Image fadeImage;
	public UiDemoCanvas demo;
	public TMP_Text textClick, textHold;

	[Header("Death")]
	public Image deathImage;
	public Animator deathAnim;

	public TMP_Text livesCountText;
	public Image heartImage;

	void Awake()
	{
		script = this;
	}

	void Start()
	{
		// Zero-length fades hide the texts at once, so enabling them next keeps them invisible
		// until ShowText.
		textClick.CrossFadeAlpha(0, 0, true);
		textHold.CrossFadeAlpha(0, 0, true);
		textClick.enabled = true;
		textHold.enabled = true;
	}

	public static void ShowText(UiTextType type)
	{
		Debug.Log("SHOW BUTTON");
		switch (type)
		{
			case UiTextType.ButtonClick:
				script.textClick.CrossFadeAlpha(1, 0.3f, true);
				break;
			case UiTextType.ButtonHold:
				script.textHold.CrossFadeAlpha(1, 0.3f, true);
				break;
		}
	}

	public static void HideText(UiTextType type)
	{
		Debug.Log("HIDE BUTTON");
		switch (type)
		{
			case UiTextType.ButtonClick:
				script.textClick.CrossFadeAlpha(0, 0.3f, true);
				break;
			case UiTextType.ButtonHold:
				script.textHold.CrossFadeAlpha(0, 0.3f, true);
				break;
		}
	}

	/// <summary>
	/// Sends the overlay to alpha 0, revealing the scene, instantly or over 4 seconds; FadeOut
	/// sends it to alpha 1 instantly or over 2 seconds.
	/// </summary>
	public static void FadeIn(bool instant)
	{
		script.fadeImage.enabled = true;
		if (instant)
		{
			script.CrossFadeAlpha(script.fadeImage, 0, 0);
		}
		else
		{
			script.CrossFadeAlpha(script.fadeImage, 4, 0);
		}
	}

	public static void FadeIn(float time)
	{
		script.fadeImage.enabled = true;
		script.CrossFadeAlpha(script.fadeImage, time, 0);
	}

	public static void FadeOut(bool instant)
	{
		script.fadeImage.enabled = true;
		if (instant)
		{
			script.CrossFadeAlpha(script.fadeImage, 0, 1);
		}
		else
		{
			script.CrossFadeAlpha(script.fadeImage, 2, 1);
		}
	}

	public static void FadeOut(float time)
	{
		script.fadeImage.enabled = true;
		script.CrossFadeAlpha(script.fadeImage, time, 1);
	}

	void CrossFadeAlpha(Image img, float time, float targetAlpha)
	{
		StartCoroutine(CrossFadeCoroutine(img, time, targetAlpha));
	}

	/// <summary>
	/// A zero time skips the loop and sets the target alpha at once. Unscaled time keeps fades
	/// running at zero time scale. Fades are never stopped, so overlapping calls all write the
	/// alpha each frame.
	/// </summary>
	IEnumerator CrossFadeCoroutine(Image img, float time, float targetAlpha)
	{
		float startAlpha = img.color.a;
		float t = 0f;

		while (t < time)
		{
			img.color = new Color(img.color.r, img.color.g, img.color.b, Mathf.Lerp(startAlpha, targetAlpha, t / time));
			t += Time.unscaledDeltaTime;
			yield return null;
		}
		img.color = new Color(img.color.r, img.color.g, img.color.b, targetAlpha);
	}

	public static void ShowDemoEnd()
	{
		script.demo.Show();
	}

	public static void HideDemoEnd()
	{
		script.demo.Hide();
	}

	/// <summary>
	/// Other death types only show the lives count.
	/// </summary>
	public static void PlayDeathAnim(DeathType type)
	{
		script.ShowLivesCount();
		switch (type)
		{
			case DeathType.crystalSpiked:
				script.deathAnim.SetTrigger("PlaySpikes");
				script.deathImage.enabled = true;
				break;
			case DeathType.dogLaser:
				script.deathAnim.SetTrigger("PlaySpeed");
				script.deathImage.enabled = true;
				break;
		}
	}

	void ShowLivesCount()
	{
		// Starts one above the current lives and counts down: with 2 lives left it shows 3, then 2
		// after a second, and hides after two more.
		StartCoroutine(LivesCountAnim(LivesManager.CurrentLives + 1));
	}

	IEnumerator LivesCountAnim(int startingCount)
	{
		livesCountText.enabled = true;
		heartImage.enabled = true;
		livesCountText.text = startingCount.ToString();
		yield return new WaitForSeconds(1);
		livesCountText.text = (startingCount - 1).ToString();
		yield return new WaitForSeconds(2);
		livesCountText.enabled = false;
		heartImage.enabled = false;
	}
}
