/*
 * Plays or stops a list of FMOD emitters when the player enters or leaves this object's trigger,
 * with per-emitter flags choosing which happens. Start forces the collider to be a trigger and
 * subscribes PlayerEntered and PlayerLeft to the sibling PlayerTrigger's enter and leave events.
 */
using FMODUnity;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(Collider))]
[RequireComponent(typeof(PlayerTrigger))]
public class AudioTrigger : MonoBehaviour
{
    [System.Serializable]
    public struct EmitterConditions
    {
        public StudioEventEmitter emitter;
        public bool startOnTriggerEnter;
        public bool stopOnTriggerEnter;
        public bool startOnTriggerExit;
        public bool stopOnTriggerExit;
    }

    public List<EmitterConditions> emitterConditions;
    void Start()
    {
        GetComponent<Collider>().isTrigger = true;
        PlayerTrigger trigger = GetComponent<PlayerTrigger>();
        trigger.onPlayerEntered.AddListener(PlayerEntered);
        trigger.onPlayerLeave.AddListener(PlayerLeft);
    }

   
    void Update()
    {
       
    }

    public void PlayerEntered()
    {
        // Start is checked before stop, so an entry with both flags set for the same event plays
        // and then stops at once.
        foreach (var conditions in emitterConditions)
        {
            if (conditions.startOnTriggerEnter)
                conditions.emitter.Play();
            if (conditions.stopOnTriggerEnter)
                conditions.emitter.Stop();
        }
    }

    public void PlayerLeft()
    {
        foreach (var conditions in emitterConditions)
        {
            if (conditions.startOnTriggerExit)
                conditions.emitter.Play();
            if (conditions.stopOnTriggerExit)
                conditions.emitter.Stop();
        }
    }
}
