/*
 * Disables the configured Obi particle attachment when its button is pressed, which frees the rope
 * at that point.
 */
using UnityEngine;
using Obi;

public class RopeDetacher : ButtonControllable
{
	public ObiParticleAttachment attachmentToDetach;

	public override void ButtonPressed ()
	{
		attachmentToDetach.enabled = false;
	}

	void Start ()
	{
		base.Start ();
	}

	void Update ()
	{
	}
}
