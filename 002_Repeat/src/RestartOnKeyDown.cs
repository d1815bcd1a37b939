/*
 * Checks each frame whether the configured key was pressed in that frame.
 */
using UnityEngine;

public class RestartOnKeyDown : MonoBehaviour
{
	public KeyCode keyToRestart;	

	void Start ()
	{
		
	}

	void Update ()
	{
		if(Input.GetKeyDown(keyToRestart))
		{
			
		}
	}
}
