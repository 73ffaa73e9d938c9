/*
 * Sets Unity's global listener volume from a passed-in float.
 */
using UnityEngine;

public class UpdateVolume : MonoBehaviour
{
    public void Changevol(float newVal){
        // Affects all audio; 0 mutes, 1 is full volume.
        AudioListener.volume = newVal;
    }
}
