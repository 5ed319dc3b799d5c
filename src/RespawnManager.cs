/*
 * Moves any collider that enters this trigger to a respawn pose picked by its layer. Players get
 * only the respawnPlace position and keep their rotation; other objects take both position and
 * rotation from handTruckRespawn or elseThings.
 */
using UnityEngine;

public class RespawnManager : MonoBehaviour
{
    public Transform respawnPlace;
    public Transform handTruckRespawn;
    public Transform elseThings;

    private void OnTriggerEnter(Collider other)
    {
        // An unknown layer name gives -1 here, which no object's layer equals, so such objects
        // fall through to the later branches.
        if (other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            other.gameObject.transform.position = respawnPlace.position;
        }

        // Hand-truck items keep their own respawn pose; every other collider takes the elseThings
        // pose.
        else if (other.gameObject.layer == LayerMask.NameToLayer("HandTruckCenterCollectibleItem"))
        {
            other.gameObject.transform.position = handTruckRespawn.position;
            other.gameObject.transform.rotation = handTruckRespawn.rotation;
        }
        else
        {
            other.gameObject.transform.position = elseThings.position;
            other.gameObject.transform.rotation = elseThings.rotation;
        }
    }
}
