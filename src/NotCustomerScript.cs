/*
 * Moves a passer-by along its path's children, forward or in reverse, and destroys it at the end.
 * Path must be set before StartWalk, which chooses the first index. Update then advances the index
 * on arrival and sets the agent destination each frame. Any exception in Update destroys the
 * character at once, and it is destroyed after 600 seconds in any case.
 */
using UnityEngine;
using UnityEngine.AI;

public class NotCustomerScript : MonoBehaviour
{
    public Transform path;
    NavMeshAgent navMeshAgent;
    Animator animator;
    [SerializeField] bool inverse;
    [SerializeField] bool startWalk;
    /// <summary>
    /// -1 until StartWalk picks the first or last child.
    /// </summary>
    int index = -1;
    private void Awake()
    {
        navMeshAgent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
    }
    private void Start()
    {
        Destroy(this.gameObject, 600);
    }
    private void Update()
    {
        try
        {
            UpdateNextIndex();
            // After the end is reached the index is out of range, and this guard stops it from
            // being used.
            if (startWalk && index >= 0 && index < path.childCount)
            {
                navMeshAgent.SetDestination(path.GetChild(index).position);
            }
        }
        catch (System.Exception)
        {
            Destroy(this.gameObject);
        }
    }
    void UpdateNextIndex()
    {
        if (startWalk == false)
        {
            return;
        }
        // A child counts as reached within 1.5 units.
        if (Vector3.Distance(transform.position, path.GetChild(index).position) < 1.5f)
        {
            if (inverse)
            {
                index--;
                // In reverse the walk ends after the first child. The animation stops and the
                // character is destroyed 2 seconds later.
                if (index < 0)
                {
                    animator.SetBool("Walk", false);
                    Destroy(gameObject, 2);
                    startWalk = false;
                }
            }
            else
            {
                index++;
                if (index > path.childCount - 1)
                {
                    animator.SetBool("Walk", false);
                    navMeshAgent.isStopped = true;
                    navMeshAgent.ResetPath();
                    Destroy(this.gameObject, 2);
                    startWalk = false;
                }
            }
        }
    }
    public void StartWalk(bool inverse)
    {
        if (inverse == true)
        {
            // A reverse walk starts at the last child. The inverse field is only written when the
            // argument is true.
            index = path.childCount - 1;
            this.inverse = inverse;
        }
        else
        {
            index = 0;
        }
        animator.SetBool("Walk", true);
        startWalk = true;
    }
}
