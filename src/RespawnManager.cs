using UnityEngine;

public class RespawnManager : MonoBehaviour
{
    public Transform respawnPlace;
    public Transform handTruckRespawn;
    public Transform elseThings;

    /// <summary>
    /// A Player-layer collider matches neither check below, so after being moved to respawnPlace it
    /// is moved again to elseThings, which is where a player ends up.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            other.gameObject.transform.position = respawnPlace.position;
        }

        // Hand-truck items keep their own respawn pose; every other collider, including players,
        // takes the elseThings pose.
        if (other.gameObject.layer == LayerMask.NameToLayer("HandTruckCenterCollectibleItem"))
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
