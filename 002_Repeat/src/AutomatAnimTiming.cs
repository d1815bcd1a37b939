/*
 * A serializable pair of a sprite and how long it shows, 0.5 s by default.
 */
using UnityEngine;

[System.Serializable]
public class AutomatAnimTiming {
  public Sprite sprite;
  public float time = 0.5f;
}
