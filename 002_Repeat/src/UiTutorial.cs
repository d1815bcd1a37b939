/*
 * Shows four tutorial texts one second after the first play and hides each once the player gives
 * the matching input. Move and look each need both of their axes pushed past 0.8, and repeat needs
 * two fire presses. The find text fades six seconds after the other three are hidden.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UiTutorial : MonoBehaviour
{
	public TMP_Text moveText;
	public TMP_Text lookText;
	public TMP_Text repeatText;
	public TMP_Text findText;

	bool moveHidden = false;
	bool lookHidden = false;
	bool repeatHidden = false;
	int numRepeat = 0;

	/// <summary>
	/// Hides all texts before the first frame so they never flash visible.
	/// </summary>
	void Awake()
	{
		moveText.CrossFadeAlpha(0, 0, true);
		lookText.CrossFadeAlpha(0, 0, true);
		repeatText.CrossFadeAlpha(0, 0, true);
		findText.CrossFadeAlpha(0, 0, true);
	}

	private void Start()
	{
		MainMenu.OnFirstPlay.AddListener(ShowTutorialTexts);
	}


	// Update is called once per frame
	void Update()
	{

	}

	public void ShowTutorialTexts()
	{
		StartCoroutine(ShowTutorialTextsDelayed(1f));

	}

	IEnumerator ShowTutorialTextsDelayed(float delay)
	{
		yield return new WaitForSeconds(delay);
		moveText.CrossFadeAlpha(1, 1, true);
		lookText.CrossFadeAlpha(1, 1, true);
		repeatText.CrossFadeAlpha(1, 1, true);
		findText.CrossFadeAlpha(1, 1, true);
		StartCoroutine(ListenForMove());
		StartCoroutine(ListenForLook());
		StartCoroutine(ListenForRepeat());
		StartCoroutine(ListenForFind());
	}

	IEnumerator ListenForMove()
	{
		bool horCheck = false;
		bool verCheck = false;
		// The two axes need not be pushed together; each flag latches once set.
		while (!horCheck || !verCheck)
		{
			if (Mathf.Abs(InputMaster.horizontal) > 0.8f)
			{
				horCheck = true;
			}

			if (Mathf.Abs(InputMaster.vertical) > 0.8f)
			{
				verCheck = true;
			}

			yield return null;
		}

		moveText.CrossFadeAlpha(0, 1, true);
		moveHidden = true;
	}

	IEnumerator ListenForLook()
	{
		bool horCheck = false;
		bool verCheck = false;
		while (!horCheck || !verCheck)
		{
			if (Mathf.Abs(InputMaster.horizontalLook) > 0.8f)
			{
				horCheck = true;
			}

			if (Mathf.Abs(InputMaster.verticalLook) > 0.8f)
			{
				verCheck = true;
			}

			yield return null;
		}

		lookText.CrossFadeAlpha(0, 1, true);
		lookHidden = true;
	}

	IEnumerator ListenForRepeat()
	{
		numRepeat = 0;
		// The listener lives only for this wait and is removed after the second press.
		InputMaster.onFirePressed.AddListener(RepeatPressed);
		while (numRepeat < 2)
		{
			yield return null;
		}

		InputMaster.onFirePressed.RemoveListener(RepeatPressed);

		repeatText.CrossFadeAlpha(0, 1, true);
		repeatHidden = true;
	}

	IEnumerator ListenForFind()
	{
		// Polls the flags set by the other three listener coroutines.
		while (!moveHidden || !repeatHidden || !lookHidden)
		{
			yield return null;
		}

		yield return new WaitForSeconds(6);

		findText.CrossFadeAlpha(0, 1, true);
	}

	public void RepeatPressed()
	{
		numRepeat++;
	}
}
