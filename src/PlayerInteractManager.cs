/*
 * Turns the player's key and mouse presses into actions on the object under the camera's centre,
 * and keeps a highlight outline on the interactable object being looked at. Each frame, Update
 * runs every handler in turn. A handler that reacts casts its own ray from the camera position
 * along its forward vector, up to PlayerBody's raycast distance, then picks a component call on
 * the hit object by its tag. start, direction and hit are scratch values that each handler
 * overwrites before reading. hitOutline is the only state kept across frames.
 */
using Unity.VisualScripting;
using UnityEngine;

public class PlayerInteractManager : MonoBehaviour
{
    /// <summary>
    /// Mask for the E, left-click and R-banner rays; objects on other layers are ignored by those
    /// handlers.
    /// </summary>
    [Header("Interact Layers")]
    [SerializeField] private LayerMask interactLayers;

    /// <summary>
    /// Mask for the highlight ray only, so what gets outlined can differ from what E can reach.
    /// </summary>
    [Header("Interact Layers With Outline")]
    [SerializeField] private LayerMask interactLayersOutline;
    private Vector3 start, direction;
    private RaycastHit hit;

    private AudioSource audioSource;
    [SerializeField] private AudioClip switchSound;

    /// <summary>
    /// Object whose outline will be removed when the view moves away; null when nothing is
    /// recorded.
    /// </summary>
    private GameObject hitOutline;
    private void Awake()
    {
        // The AudioSource on this object is reused for the light-switch click.
        audioSource = GetComponent<AudioSource>();
    }
    private void Update()
    {
        // Both E handlers run on the same press. The first ray is limited to interactLayers and
        // the second has no mask, so one press can trigger one action from each.
        InteractClick_E();
        InteractClick_E_WithoutLayer();
        // Both R handlers also run on one press: the unmasked one looks for a VendingMachine and
        // the masked one for an ImgBanner.
        InteractClick_R();
        InteractClick_RMC();
        // The outline pass runs every frame, not only on a key press.
        OutlineArtInteract();
        InteractClick_R_WithSp();
    }
    private void InteractClick_E()
    {
        if(Input.GetKeyDown(KeyCode.E))
        {
          start = PlayerBody.instance.GetPlayerCamera().transform.position;
          direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
            // A miss does nothing; objects out of reach or outside interactLayers are never
            // considered.
            if(Physics.Raycast(start,direction,out hit,PlayerBody.instance.GetRaycastDistance(),interactLayers)) 
            {
              // If a tagged object lacks the expected component, the call throws; the catch logs
              // it so the rest of this Update still runs.
              try
              {
                if(hit.transform.CompareTag("PriceBanner"))//Para que funcione hay que tener el tag con el mismo nombre ! 
                {
                  hit.transform.GetComponent<ShelfBannerPrice>().SetPrice();
                }
                else if(hit.transform.CompareTag("Computer"))
                {
                  hit.transform.GetComponent<ComputerScript>().StartStopUseComputer();
                }
                else if(hit.transform.CompareTag("Door"))
                {
                   hit.transform.GetComponent<DoorScript>().OpenClose();
                }
                else if(hit.transform.CompareTag("OpenCloseStoreBanner"))
                {
                   hit.transform.GetComponent<OpenCloseStoreBanner>().OpenCloseStore();
                }
                else if(hit.transform.CompareTag("AccountingOnTable"))
                {
                  hit.transform.GetComponent<ItemOnTableScript>().TransferItem(true);
                }
                else if(hit.transform.CompareTag("SwitchLight"))
                {
                  // The click is set up and started before the lights are toggled, at pitch 1 and
                  // volume 0.7, replacing whatever clip the source held.
                  audioSource.clip = switchSound;
                  audioSource.pitch = 1;
                  audioSource.volume = 0.7f;
                  audioSource.Play();
                  hit.transform.GetComponent<TurnOnOffLights>().CheckLights();
                }
                else if(hit.transform.CompareTag("StorageShelfSlot"))
                {
                  hit.transform.GetComponent<StorageShelfSlot>().InteractWithStorageShelfSlot();
                }
                else if(hit.transform.CompareTag("HandTruckSlot"))
                {
                   hit.transform.GetComponent<HandTruckSlot>().InteractWithHandTruckSlot();
                }
                else if(hit.transform.CompareTag("Bed"))
                {
                  hit.transform.GetComponent<BedScript>().PressOnBed();
                }
              }
              catch(System.Exception e)
              {
                Debug.LogWarning(e);
                Debug.LogWarning("^_^");
              }
            }

        }
    }

    /// <summary>
    /// Handles only the Trash tag. Because the ray uses every layer, the first collider in the way
    /// decides, so any object in front of the bin blocks it.
    /// </summary>
    private void InteractClick_E_WithoutLayer()
    {
        if(Input.GetKeyDown(KeyCode.E))
        {
          start = PlayerBody.instance.GetPlayerCamera().transform.position;
          direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
            if(Physics.Raycast(start,direction,out hit,PlayerBody.instance.GetRaycastDistance())) 
            {
              try
              {
                if(hit.transform.CompareTag("Trash"))//Para que funcione hay que tener el tag con el mismo nombre ! 
                {
                   hit.transform.GetComponent<TrashScript>().PutInTrash();
                }
              }
              catch(System.Exception e)
              {
                Debug.LogWarning(e);
                Debug.LogWarning("^_^");
              }
            }

        }
    }
    private void InteractClick_RMC()
    {
        // Reacts to the left mouse button (index 0) and uses the masked ray.
        if(Input.GetMouseButtonDown(0))
        {
          start = PlayerBody.instance.GetPlayerCamera().transform.position;
          direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
            if(Physics.Raycast(start,direction,out hit,PlayerBody.instance.GetRaycastDistance(),interactLayers)) 
            {
              try
              {
                if(hit.transform.CompareTag("ImgBanner"))//Para que funcione hay que tener el tag con el mismo nombre ! 
                {
                  hit.transform.GetComponent<ImgBannerScript>().AddItemOnCart();
                }
              }
              catch(System.Exception e)
              {
                Debug.LogWarning(e);
                Debug.LogWarning("^_^");
              }
            }
        }
    }

    private void InteractClick_R()
    {
        if(Input.GetKeyDown(KeyCode.R))
        {
          start = PlayerBody.instance.GetPlayerCamera().transform.position;
          direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
            // No layer mask here, so the first collider along the ray must itself be tagged
            // VendingMachine.
            if(Physics.Raycast(start,direction,out hit,PlayerBody.instance.GetRaycastDistance()))
            {
              try
              {
                if(hit.transform.CompareTag("VendingMachine"))
                {
                  hit.transform.GetComponent<VendingScript>().PressToShowUI();
                }
              }
              catch(System.Exception e)
              {
                Debug.LogWarning(e);
                Debug.LogWarning("^_^");
              }
            }
    }
    }


    private void InteractClick_R_WithSp()
    {
       if(Input.GetKeyDown(KeyCode.R))
        {
          start = PlayerBody.instance.GetPlayerCamera().transform.position;
          direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
            // Same R press as InteractClick_R, but masked by interactLayers.
            if(Physics.Raycast(start,direction,out hit,PlayerBody.instance.GetRaycastDistance(),interactLayers)) 
            {
              try
              {
                if(hit.transform.CompareTag("ImgBanner"))
                {
                  hit.transform.GetComponent<ImgBannerScript>().RemoveImg();
                }
              }
              catch(System.Exception e)
              {
                Debug.LogWarning(e);
                Debug.LogWarning("^_^");
              }
            }
    }
    }



    /// <summary>
    /// Highlights the tagged object under the crosshair and clears the previous highlight when the
    /// view moves to another object or to nothing.
    /// </summary>
    private void OutlineArtInteract()
    {
          start = PlayerBody.instance.GetPlayerCamera().transform.position;
          direction = PlayerBody.instance.GetPlayerCamera().transform.forward;
            if(Physics.Raycast(start,direction,out hit,PlayerBody.instance.GetRaycastDistance(),interactLayersOutline)) 
            {
              try
              {
                // When the ray lands on a different object than the one recorded, that object's
                // outline is removed first, so at most one recorded outline exists at a time.
                if(hitOutline != hit.transform.gameObject)
                {
                   DestroyOutline();
                }
                // Per-tag settings: green width 6 for AccountingOnTable and green width 10 for
                // PriceBanner. The rest are yellow: width 6 for Trash, SwitchLight and
                // ToSellObjects; 4 for Bed and VendingMachine; 10 for ImgBanner.
                if(hit.transform.CompareTag("AccountingOnTable"))
                {
                   // The outline is added only once; on later frames looking at the same object it
                   // is reused, not stacked.
                   if(hit.transform.GetComponent<Outline>() == null)
                   {
                    hit.transform.AddComponent<Outline>();
                    hit.transform.GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAll;
                    hit.transform.GetComponent<Outline>().OutlineWidth = 6f;
                    hit.transform.GetComponent<Outline>().OutlineColor = Color.green;
                   }
                    // The object is recorded even when its Outline existed beforehand, so
                    // DestroyOutline will later remove that component too.
                    hitOutline = hit.transform.gameObject;
                }
                else if(hit.transform.CompareTag("Trash"))
                {
                   if(hit.transform.GetComponent<Outline>() == null)
                   {
                    hit.transform.AddComponent<Outline>();
                    hit.transform.GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAll;
                    hit.transform.GetComponent<Outline>().OutlineWidth = 6f;
                    hit.transform.GetComponent<Outline>().OutlineColor = Color.yellow;
                   }
                    hitOutline = hit.transform.gameObject;
                }
                else if(hit.transform.CompareTag("SwitchLight"))
                {
                   if(hit.transform.GetComponent<Outline>() == null)
                   {
                    hit.transform.AddComponent<Outline>();
                    hit.transform.GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAll;
                    hit.transform.GetComponent<Outline>().OutlineWidth = 6f;
                    hit.transform.GetComponent<Outline>().OutlineColor = Color.yellow;
                   }
                    hitOutline = hit.transform.gameObject;
                }
                else if(hit.transform.CompareTag("PriceBanner"))
                {
                   if(hit.transform.GetComponent<Outline>() == null)
                   {
                    hit.transform.AddComponent<Outline>();
                    hit.transform.GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAll;
                    hit.transform.GetComponent<Outline>().OutlineWidth = 10f;
                    hit.transform.GetComponent<Outline>().OutlineColor = Color.green;
                   }
                    hitOutline = hit.transform.gameObject;
                }
                else if(hit.transform.CompareTag("ToSellObjects"))
                {
                   if(hit.transform.GetComponent<Outline>() == null)
                   {
                    hit.transform.AddComponent<Outline>();
                    hit.transform.GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAll;
                    hit.transform.GetComponent<Outline>().OutlineWidth = 6f;
                    hit.transform.GetComponent<Outline>().OutlineColor = Color.yellow;
                   }
                    hitOutline = hit.transform.gameObject;
                }
                else if(hit.transform.CompareTag("Bed"))
                {
                   if(hit.transform.GetComponent<Outline>() == null)
                   {
                    hit.transform.AddComponent<Outline>();
                    hit.transform.GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAll;
                    hit.transform.GetComponent<Outline>().OutlineWidth = 4f;
                    hit.transform.GetComponent<Outline>().OutlineColor = Color.yellow;
                   }
                    hitOutline = hit.transform.gameObject;
                }
                else if(hit.transform.CompareTag("VendingMachine"))
                {
                   if(hit.transform.GetComponent<Outline>() == null)
                   {
                    hit.transform.AddComponent<Outline>();
                    hit.transform.GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAll;
                    hit.transform.GetComponent<Outline>().OutlineWidth = 4f;
                    hit.transform.GetComponent<Outline>().OutlineColor = Color.yellow;
                   }
                    hitOutline = hit.transform.gameObject;
                }
                else if(hit.transform.CompareTag("ImgBanner"))
                {
                   if(hit.transform.GetComponent<Outline>() == null)
                   {
                    hit.transform.AddComponent<Outline>();
                    hit.transform.GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAll;
                    hit.transform.GetComponent<Outline>().OutlineWidth = 10f;
                    hit.transform.GetComponent<Outline>().OutlineColor = Color.yellow;
                   }
                    hitOutline = hit.transform.gameObject;
                }
                else
                {
                  // A hit on the outline layers with an unlisted tag clears the current highlight.
                  DestroyOutline();
                }
              }
              catch 
              {
                // Any failure while highlighting also clears the highlight, so no outline is left
                // behind.
                Debug.LogWarning("^_^");
                DestroyOutline();
              }
            }
            else
            {
              // Looking at nothing on the outline layers clears the highlight.
              DestroyOutline();
            }
    }

    /// <summary>
    /// Removes the Outline from the recorded object and forgets it; nothing happens when nothing is
    /// recorded. Any exception is swallowed so clearing cannot stop the frame.
    /// </summary>
    private void DestroyOutline()
    {
      try
      {
      if(hitOutline != null)  
       {
         Destroy(hitOutline.GetComponent<Outline>());
         hitOutline = null;
       }
      }
      catch{}
    }
}
