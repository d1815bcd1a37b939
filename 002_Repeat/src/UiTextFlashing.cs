/*
 * Flashes its text white with alpha following sin(20t) on unscaled time, about 3.2 pulses a
 * second, even in edit mode.
 */
using TMPro;
using UnityEngine;

[ExecuteAlways]
public class UiTextFlashing : MonoBehaviour
{
	TMP_Text text;
	float t;

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (text == null)
		{
			text = GetComponent<TMP_Text>();
		}

		t += Time.unscaledDeltaTime;
		float a = (Mathf.Sin(t * 20.0f) + 1.0f) * 0.5f;
		text.color = new Color(1, 1, 1, a);
	}
}
