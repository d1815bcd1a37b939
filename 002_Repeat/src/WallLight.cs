/*
 * Each frame, compares the shared WallCheck.selected value with this light's direction, plays
 * every assigned particle system while they match, and stops them otherwise.
 */
using UnityEngine;

[SelectionBase]
public class WallLight : MonoBehaviour {

    /// <summary>
    /// The effects run only while WallCheck.selected equals this value.
    /// </summary>
    public SelectedLoop direction;
    /// <summary>
    /// Null entries are skipped in both branches.
    /// </summary>
    [SerializeField] private ParticleSystem[] wallmagic;
    [SerializeField] private ParticleSystem wallmagic_wall;
    public float speed = 1;
    // Update is called once per frame
    void Update() {
        if (WallCheck.selected == direction) {
            if (wallmagic != null) {
                foreach (ParticleSystem singleWallmagic in wallmagic) {
                    if (singleWallmagic != null)
                        singleWallmagic.Play();
                }
                if (wallmagic_wall != null)
                    wallmagic_wall.Play();
            }

        } else {
            if (wallmagic != null) {
                foreach (ParticleSystem singleWallmagic in wallmagic) {
                    if (singleWallmagic != null) {
                        singleWallmagic.Stop();
                    }
                }
                if (wallmagic_wall != null)
                    wallmagic_wall.Stop();
            }
        }
    }
}
