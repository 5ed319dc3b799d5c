using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marks a placed item as buildable (green) only while the camera ray hits a buildable layer within
/// 10 units and no other collider overlaps its trigger.
/// </summary>
public class PossibilityOfBuildScript : MonoBehaviour
{
    [Header("CAN BUILD")]
    public bool CANBUILD;
    [SerializeField] private List<GameObject> currentCollisions = new List<GameObject>();
    [Header("Layer Can Build This Item On It")]
    public LayerMask layers;
    public GameObject buildCanvas;
    private Vector3 start,direction;
    private RaycastHit hit;
    private void Start()
    {
        buildCanvas.SetActive(false);
        // Disabled at start; StartCheck does not re-enable it, so the caller must.
        this.GetComponent<PossibilityOfBuildScript>().enabled = false;
    }

    private void Update()
    {
       // A collider destroyed or switched off while inside never raises Exit, so it is let go here.
       currentCollisions.RemoveAll(other => other == null || !other.activeInHierarchy || !other.GetComponent<Collider>().enabled);
       start = PlayerBody.instance.playerCamera.transform.position;
       direction = PlayerBody.instance.playerCamera.transform.forward;
        // A single overlap is enough to turn the item red.
        if(Physics.Raycast(start,direction,out hit,10,layers) && currentCollisions.Count == 0) //Si colisiono con lo layer necesario para crear y no esta tocando otro objeto
        {
          //Verde
          CANBUILD = true;
          // Colours change only while an Outline exists, meaning between StartCheck and StopCheck.
          if(GetComponent<Outline>() != null)
          {
           GetComponent<Outline>().OutlineColor = Color.green;
           buildCanvas.transform.GetChild(0).GetComponent<Image>().color = Color.green;
          }
      
        }
        else
        {
          //Rojo
          CANBUILD = false;
          if(GetComponent<Outline>() != null)
          {
          GetComponent<Outline>().OutlineColor = Color.red; 
          buildCanvas.transform.GetChild(0).GetComponent<Image>().color = Color.red;
          }
        
           
        }



    }

private void OnTriggerEnter(Collider other)//Si colisiona con algo que no es el terreno ni un area
{
  // Terrain, StorageArea and VendingArea layers are not counted, so the item can rest on or in
  // them.
  if(IgnoreGrounds(other))
  {
    currentCollisions.Add(other.gameObject);
    Debug.Log(other.gameObject.name);
  }


}
private void OnTriggerExit(Collider other)//Si deja de colisionar con el objeto
{
  if(IgnoreGrounds(other))
  {
     // Enter and Exit both apply the same filter so the count stays balanced; a collider destroyed
     // or switched off while inside never raises Exit and is dropped in Update.
     currentCollisions.Remove(other.gameObject);
  }
}

private bool IgnoreGrounds(Collider other)
{
  if(other.gameObject.layer != LayerMask.NameToLayer("Terrain") && other.gameObject.layer != LayerMask.NameToLayer("StorageArea") && other.gameObject.layer != LayerMask.NameToLayer("VendingArea"))
  {
    return true;
  }
  return false; 
}
public void StartCheck()
{
  // Calling StartCheck twice adds a second Outline, and StopCheck removes only one.
  transform.AddComponent<Outline>();//Creación de outline
  GetComponent<Outline>().OutlineMode = Outline.Mode.OutlineAndSilhouette;
  GetComponent<Outline>().OutlineWidth= 5;
  GetComponent<Outline>().OutlineColor= Color.red;
  buildCanvas.transform.GetChild(0).GetComponent<Image>().color = Color.red;
  buildCanvas.SetActive(true);
}
public void StopCheck()
{
  Destroy(GetComponent<Outline>());
  buildCanvas.SetActive(false);
}

/// <summary>
/// Shows the build canvas in white without adding an outline.
/// </summary>
public void StartCheck_ForAll()
{
  buildCanvas.transform.GetChild(0).GetComponent<Image>().color = Color.white;
  buildCanvas.SetActive(true);
}


}
