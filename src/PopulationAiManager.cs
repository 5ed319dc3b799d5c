/*
 * Spawns background characters from one shared, rotating list of prefabs. Plain paths get
 * NotCustomerScript walkers once in Start and again every 60 seconds. Paths with actions get
 * NotCustomerWithActions characters once in Start and again every 100 seconds. Each character gets
 * its component at runtime, and the path is set before walking starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopulationAiManager : MonoBehaviour
{
    [Header("Paths")]
    [SerializeField] List<Transform> paths;
    [SerializeField] List<Transform> pathsWithActions;
    [Space(10)]
    [Header("Characters")]
    [SerializeField] List<GameObject> characters;
    /// <summary>
    /// Shared by both spawners and wraps to 0, so the two kinds of spawn continue the same
    /// rotation.
    /// </summary>
    int charIndex;

    private void Start()
    {
        SpawnPopulationCharacters();
        SpawnPopulationCharacterWithActions();
        StartCoroutine(StartSpawn());
        StartCoroutine(StartSpawnCharactersWithActions());
    }

    IEnumerator StartSpawn()
    {
        while (true)
        {
            // Waiting first avoids doubling the spawn already done in Start.
            yield return new WaitForSeconds(60);
            SpawnPopulationCharacters();
        }
    }
    IEnumerator StartSpawnCharactersWithActions()
    {
        while (true)
        {
            yield return new WaitForSeconds(100);
            SpawnPopulationCharacterWithActions();
        }
    }
    void SpawnPopulationCharacters()
    {
        // Only plain spawns reshuffle the prefab order.
        Randomize();
        for (int i = 0; i < paths.Count; i++)
        {
            // The int overload yields 1 or 2. On 1, one forward walker starts at the first child.
            // On 2, a forward walker is joined by a reverse walker starting at the last child.
            if (Random.Range(1, 3) == 1)
            {
                var character = Instantiate(characters[charIndex], paths[i].GetChild(0).position, paths[i].GetChild(0).rotation, transform);
                // AddComponent runs Awake at once, so the animator is ready. The path must be set
                // before StartWalk because reverse walks read path.childCount.
                character.AddComponent<NotCustomerScript>();
                character.GetComponent<NotCustomerScript>().path = paths[i];
                character.GetComponent<NotCustomerScript>().StartWalk(false);
                IncreseCharacterIndex();
            }
            else
            {
                var character = Instantiate(characters[charIndex], paths[i].GetChild(0).position, paths[i].GetChild(0).rotation, transform);
                character.AddComponent<NotCustomerScript>();

                character.GetComponent<NotCustomerScript>().path = paths[i];

                character.GetComponent<NotCustomerScript>().StartWalk(false);
                IncreseCharacterIndex();
                var character2 = Instantiate(characters[charIndex], paths[i].GetChild(paths[i].childCount - 1).position, paths[i].GetChild(paths[i].childCount - 1).rotation, transform);
                character2.AddComponent<NotCustomerScript>();
                character2.GetComponent<NotCustomerScript>().path = paths[i];

                character2.GetComponent<NotCustomerScript>().StartWalk(true);
                IncreseCharacterIndex();
            }
        }
    }    
    void SpawnPopulationCharacterWithActions()
    {
        for (int i = 0; i < pathsWithActions.Count; i++)
        {
            var character = Instantiate(characters[charIndex], pathsWithActions[i].GetChild(0).position, pathsWithActions[i].GetChild(0).rotation, transform);
            character.AddComponent<NotCustomerWithActions>();
            character.GetComponent<NotCustomerWithActions>().path = pathsWithActions[i];
            // StartWalk may come before the flags because they are read only later, in the arrival
            // coroutine started from Start.
            character.GetComponent<NotCustomerWithActions>().StartWalk();
            character.GetComponent<NotCustomerWithActions>().Sitdown = true;
            character.GetComponent<NotCustomerWithActions>().Idle = true;
            character.GetComponent<NotCustomerWithActions>().Wave = true;
            IncreseCharacterIndex();
        } 
    }
    void IncreseCharacterIndex()
    {
        charIndex++;
        // With 3 characters the index goes 0, 1, 2, 0.
        if (charIndex > characters.Count - 1)
        {
            charIndex = 0;
        }
    }

    void Randomize()
    {
        // Swaps each position with a random position anywhere in the list.
        for (int i = 0; i < characters.Count; i++)
        {
            int index = Random.Range(0, characters.Count);

            GameObject target = characters[i];

            characters[i] = characters[index];

            characters[index] = target;
        }

    }
}
