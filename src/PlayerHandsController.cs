using UnityEngine;

/// <summary>
/// Routes the R key and both mouse buttons to the box held in hand; does nothing unless the hands
/// are full and the held object is tagged ItemsBox.
/// </summary>
public class PlayerHandsController : MonoBehaviour
{
    // Un singleton simple
    public static PlayerHandsController instance;
    private void Start()
    {
        // The first instance to run Start keeps the static slot; any later copy destroys its own
        // GameObject.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    private void Update()
    {
        ControllTheItemThereIsInHand();
    }

    private void ControllTheItemThereIsInHand()
    {
      // R is checked first, so a mouse click in the same frame as R is ignored here.
      if(Input.GetKeyDown(KeyCode.R))
      {
          if(PlayerBody.instance.HandsFull() == true && PlayerBody.instance.theObjectInHands.CompareTag("ItemsBox"))//Si el item que tiene en las mano es una caja
          {
                PlayerBody.instance.theObjectInHands.GetComponent<CardboardScript>().OpenCloseBox();
          }
      }
      else if(Input.GetMouseButtonDown(0))
      {
          if(PlayerBody.instance.HandsFull() == true && PlayerBody.instance.theObjectInHands.CompareTag("ItemsBox") == true)//Si el item que tiene en las mano es una caja
          {
            PlayerBody.instance.theObjectInHands.GetComponent<CardboardScript>().PutInTheShelfSlot();
          }

      }
      else if(Input.GetMouseButtonDown(1))
      {
          if(PlayerBody.instance.HandsFull() == true && PlayerBody.instance.theObjectInHands.CompareTag("ItemsBox") == true)//Si el item que tiene en las mano es una caja
          {
            PlayerBody.instance.theObjectInHands.GetComponent<CardboardScript>().FillTheCardboardSlotFromShelf();
          }
      }


    }

}
