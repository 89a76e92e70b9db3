/*
 * Deletes any object entering this 2D trigger, except those tagged Teleportation or Hero.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityScript.Lang;

[Serializable]
public class DestroyObject : MonoBehaviour
{
    public virtual void OnTriggerEnter2D(Collider2D hit)
    {
        // The tag check is exact and case-sensitive, so untagged objects are destroyed too.
        if (hit.gameObject.tag != "Teleportation" && hit.gameObject.tag != "Hero") Destroy(hit.gameObject);
    }
}
