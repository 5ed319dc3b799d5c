/*
 * Moves an item along a low arc onto a target Transform: TransferItemTo reparents the item and
 * starts the move, and each Update pulls it part of the way until it reaches the target or the
 * component is disabled.
 */
using UnityEngine;

public class ItemScript : MonoBehaviour
{
    private float speed = 10f;

    private Transform startPos;
    private Transform endPos;
    private Vector3 centerPoint;
    private Vector3 startRelCenter;
    private Vector3 endRelCenter;

    private bool isOnTransfer;

    private AudioSource audioSource;

    Vector3 arcSize = new Vector3(0, 0.3f, 0);

    void Update()
    {
        TransferProcess();

    }

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void TransferItemTo(Transform here, bool withSound = false)
    {
        isOnTransfer = true;
        if (withSound)
        {
            audioSource.Play();
        }
        // startPos is the item's own Transform, so the arc is recomputed each frame from where the
        // item now is, which gives shrinking steps.
        startPos = transform;
        endPos = here;
        transform.parent = here;
    }

    void TransferProcess()
    {
        if (isOnTransfer)
        {
            GetCenter(arcSize);
            transform.position = Vector3.Slerp(startRelCenter, endRelCenter, speed * Time.deltaTime);
            transform.position += centerPoint;
            transform.rotation = Quaternion.Slerp(transform.rotation, endPos.rotation, speed * Time.deltaTime);

            // Unity's Vector3 equality is approximate, so the move ends once the item is within a
            // tiny distance of the target.
            if (transform.position == endPos.position)
            {
                isOnTransfer = false;
            }

        }
    }

    void GetCenter(Vector3 direction)
    {
        centerPoint = (startPos.position + endPos.position) * 0.5F;
        // Lowering the midpoint by arcSize, 0.3 on y, makes the slerp between the two offsets bow
        // upward instead of running straight.
        centerPoint -= direction;
        startRelCenter = startPos.position - centerPoint;
        endRelCenter = endPos.position - centerPoint;
    }

    void OnDisable()
    {
        isOnTransfer = false;
    }
}
