/*
 * Plays the "spring" animation and pushes an object tagged "Player" upward by an impulse of size
 * force when it enters this trigger.
 */
using UnityEngine;

public class spring : MonoBehaviour
{
    public float force;

    private void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Collider>().tag=="Player")
        {
            GetComponent<Animator>().Play("spring");
            other.gameObject.GetComponent<Rigidbody>().AddForce(0f, force, 0f, ForceMode.Impulse);
        }
    }
}
