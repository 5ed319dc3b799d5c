/*
 * Walks a background character along its path's children. When the matching flag is set, it
 * performs an action at children named "SitdownPoint", "Idle" or "Wave" before moving on. Update
 * sets the agent destination while walk is true. A coroutine started in Start polls for arrival
 * and runs each action: it clears walk, snaps to the point, stops the agent, waits, and then sets
 * walk again. The character is destroyed 2 seconds after passing the last child, or after 600
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class NotCustomerWithActions : MonoBehaviour
{
    [Header("Options")]
    public bool Sitdown;
    public bool Idle;
    public bool Wave;
    public Transform path;
    Animator animator;
    NavMeshAgent navMeshAgent;
    AudioSource audioSource;

    /// <summary>
    /// Starts at 0, the child the character spawns on.
    /// </summary>
    int indexOfPoint;
    bool walk;
    /// <summary>
    /// Set at the end of the path so arrival checks stop before the out-of-range index is read
    /// again.
    /// </summary>
    bool stopForDestroy;

    private void Awake()
    {
        animator = GetComponent<Animator>();
        navMeshAgent = GetComponent<NavMeshAgent>();
    }
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
        StartCoroutine(GetNextPointIndex());
        audioSource.Play();
        Destroy(gameObject, 600);
    }
    private void Update()
    {
        Walk();
    }
    void Walk()
    {
        // The range check matters because indexOfPoint finishes equal to childCount.
        if (walk && path != null && indexOfPoint >= 0&&indexOfPoint< path.childCount)
        {
            // Needed because each action sets isStopped to true.
            navMeshAgent.isStopped = false;
            navMeshAgent.SetDestination(path.GetChild(indexOfPoint).position);
        }
    }
    IEnumerator GetNextPointIndex()
    {
        while (true)
        {
            // A child counts as reached within 1 unit.
            if (stopForDestroy == false && Vector3.Distance(transform.position, path.GetChild(indexOfPoint).position) < 1)
            {
                if (Sitdown && path.GetChild(indexOfPoint).name == "SitdownPoint")
                {
                    audioSource.Stop();
                    SitdownAction();
                    // The character sits for 20 seconds, then takes 3 more seconds after Sitdown
                    // clears before walking, 23 seconds in all.
                    yield return new WaitForSeconds(20);
                    animator.SetBool("Sitdown", false);
                    yield return new WaitForSeconds(3);
                    animator.SetBool("Walk", true);
                    walk = true;
                    audioSource.Play();
                }
                else if (Idle && path.GetChild(indexOfPoint).name == "Idle")
                {
                    audioSource.Stop();
                    IdleAction();
                    yield return new WaitForSeconds(20);
                    animator.SetBool("Walk", true);
                    walk = true;
                    audioSource.Play();
                }
                else if(Wave && path.GetChild(indexOfPoint).name == "Wave")
                {
                    audioSource.Stop();
                    WaveAction();
                    // The Wave trigger fires in WaveAction and again after 5 seconds; walking
                    // resumes 1 second later.
                    yield return new WaitForSeconds(5);
                    animator.SetTrigger("Wave");
                    yield return new WaitForSeconds(1);
                    animator.SetBool("Walk", true);
                    walk = true;
                    audioSource.Play();
                }
                // Advances after any action, so a named point is acted on once.
                indexOfPoint++;
                if (indexOfPoint >= path.childCount)
                {
                    audioSource.Stop();
                    animator.SetBool("Walk", false);
                    animator.SetBool("Sitdown", false);
                    stopForDestroy = true;
                    navMeshAgent.isStopped = true;
                    navMeshAgent.ResetPath();
                    Destroy(gameObject, 2);
                }
                // An extra frame is yielded after each arrival before the next check.
                yield return null;
            }
            yield return null;
        }
    }
    public void StartWalk()
    {
        animator.SetBool("Walk", true);
        walk = true;
    }
    /// <summary>
    /// The three actions share the same stop: clear walk, snap to the point, halt the agent and
    /// drop the Walk bool.
    /// </summary>
    void SitdownAction()
    {
        walk = false;
        transform.position = path.GetChild(indexOfPoint).position;
        transform.rotation = path.GetChild(indexOfPoint).rotation;
        navMeshAgent.isStopped = true;
        navMeshAgent.ResetPath();
        animator.SetBool("Walk", false);
        animator.SetBool("Sitdown", true);
    }
    void IdleAction()
    {
        walk = false;
        transform.position = path.GetChild(indexOfPoint).position;
        transform.rotation = path.GetChild(indexOfPoint).rotation;
        navMeshAgent.isStopped = true;
        navMeshAgent.ResetPath();
        animator.SetBool("Walk", false);
        animator.SetBool("Sitdown", false);
    }
    void WaveAction()
    {
        walk = false;
        transform.position = path.GetChild(indexOfPoint).position;
        transform.rotation = path.GetChild(indexOfPoint).rotation;
        navMeshAgent.isStopped = true;
        navMeshAgent.ResetPath();
        animator.SetBool("Walk", false);
        animator.SetBool("Sitdown", false);
        animator.SetTrigger("Wave");
    }
}
