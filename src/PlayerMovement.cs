/*
 * Moves a first-person player through its Rigidbody and CapsuleCollider and drives the camera,
 * jump, crouch and footstep sounds. Two downward rays link the Update steps: Jump stores
 * isGrounded and checkFromTag stores the tag underfoot. RunMovementsSounds reads both values later
 * in the same frame.
 */
using UnityEngine;

/// <summary>
/// Rigidbody-driven first-person controller; movement runs in FixedUpdate, while look, jump,
/// crouch and footsteps run in Update.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
    [Header("----Walking----")]
    [SerializeField] private float speed;
    [SerializeField] private float speedShift;
    [SerializeField] private float maxForce;
    [SerializeField] private float maxForceShift;
    private Vector3 current;
    [Header("----Jump-----")]
    [SerializeField] private float jumpForce;
    [Header("-----Player Camera-----")]
    [SerializeField] private float sens;
    [SerializeField] private Transform playerCamera;
    [Header("----Crouch----")]
    [Range(0f,1f)]
    [SerializeField] private float crouchRate;
    [Range(0f,20f)]
    [SerializeField] private float crouchSpeed;
    private bool isCrouch;
    private float crouchHeight;
    private float originalHeight;
    [Header("Sounds")]
    private AudioSource audioSource;
    [SerializeField] private AudioClip walkClip,woodClip,runClip,jumpClip;
    [SerializeField] private float walkVolume = 0.05f, runVolume = 0.05f;
    [SerializeField] private float minPitch = 1f, maxPitch = 1.6f;
    private Rigidbody rb;
    private CapsuleCollider playerCollider;
    private bool isGrounded = true;
    private string groundName = "";
    private RaycastHit hit;
    private float walkTimer = 0;
    /// <summary>
    /// Delay between footsteps: 0.5 s at first, then 0.41 s once a step has played.
    /// </summary>
    private float maxTime = 0.5f;
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
        rb = GetComponent<Rigidbody>();
        playerCollider = GetComponent<CapsuleCollider>();
      Cursor.lockState = CursorLockMode.Locked;
      Cursor.visible = false; //Ocultar cursor
      

      // Standing height is captured once; crouching scales from it and releasing restores it.
      originalHeight = playerCollider.height;
      crouchHeight = originalHeight;

      // The saved "Sens" value, default 5, overrides the inspector value at start.
      sens = PlayerPrefs.GetFloat("Sens",5);


    }
    private void Update()
    {
          RotatCamera();
          Jump();
          Crouch();
          checkFromTag();
          RunMovementsSounds();
    }

    private void FixedUpdate()
    {
          float horizotalMovement = Input.GetAxis("Horizontal");
          float ForwardMovement = Input.GetAxis("Vertical");
          current = rb.velocity;
          // Target velocity is the input axes times speed, or times speedShift while Left Shift is
          // held, turned into world space by the body's rotation.
          Vector3 moveVector = new Vector3(horizotalMovement,0,ForwardMovement) *  (Input.GetKey(KeyCode.LeftShift) ? speedShift : speed); //Operador ternario para LeftShift
          moveVector = transform.TransformDirection(moveVector); //Necesario para que los movimientos acepten el eje de la rotacion filled

          // Only the gap between the target and the current velocity is applied, capped per axis.
          // Example: speed 5, full forward input, current forward speed 1, maxForce 2. The gap is
          // 4, clamped to 2, so 2 is added this step and the rest over later steps.
          vChange = moveVector - current;

          // Both bounds switch to maxForceShift while Shift is held.
          vChange.x = Mathf.Clamp(vChange.x,Input.GetKey(KeyCode.LeftShift) ? -maxForceShift : -maxForce,Input.GetKey(KeyCode.LeftShift) ? maxForceShift : maxForce);
          vChange.z = Mathf.Clamp(vChange.z,Input.GetKey(KeyCode.LeftShift) ? -maxForceShift : -maxForce,Input.GetKey(KeyCode.LeftShift) ? maxForceShift : maxForce);
          // Vertical change is zeroed so gravity and jumps keep control of y.
          vChange.y = 0f;

        
        // VelocityChange ignores the Rigidbody's mass.
        rb.AddForce(vChange, ForceMode.VelocityChange);

    }

    private Vector3 vChange;
    private float x,y;

    private void RotatCamera()
    {
          //Valores del mouse
          float mouse_X= Input.GetAxis("Mouse X");
          float mouse_Y= Input.GetAxis("Mouse Y");
          // Yaw turns the whole body. Pitch builds up in y, is clamped to ±90 degrees so the view
          // cannot flip over, and is applied only to the camera.
          x = transform.localEulerAngles.y + sens * mouse_X;
          transform.localEulerAngles = new Vector3(0, x, 0);
           y -= sens*mouse_Y;
          y = Mathf.Clamp(y,-90,90);
          playerCamera.localEulerAngles = new Vector3 (y,0,0);
    }
    private void Jump()
    {
        // Ground test is a 1.2-unit ray straight down from the player's origin; a jump starts only
        // while it hits something.
        if(Input.GetKeyDown(KeyCode.Space) && Physics.Raycast(transform.position,-Vector3.up,1.2f))//Raycats detecta el suelo
        {
            rb.AddForce(0,jumpForce,0,ForceMode.Impulse);//Impulso instantaneo
            //Audio
            audioSource.clip = jumpClip;
            audioSource.pitch = 1;
            audioSource.volume = 0.1f;
            audioSource.Play();
            //Audio
            isGrounded = false;
        }
        else 
        {
          // On every other frame the same ray refreshes isGrounded for the footstep logic.
          isGrounded = Physics.Raycast(transform.position,-Vector3.up,1.2f);
        }
    }

    private void Crouch()
    { 
      
      if(Input.GetKeyDown(KeyCode.LeftControl))
      {
        isCrouch = true;
        // Only the collider shrinks, scaled by crouchRate; the transform and camera are not moved.
        playerCollider.height = originalHeight * crouchRate;
        
      }           

      if(Input.GetKeyUp(KeyCode.LeftControl))
      {
        isCrouch = false;
        playerCollider.height = originalHeight;

      }
    }

    public void SetSens(float sens)
    {
        // Changes sensitivity for this session only; nothing is written to PlayerPrefs here.
        this.sens = sens;
    }

    private void RunMovementsSounds()
    {
        walkTimer += Time.deltaTime;

        // The timer resets after every interval, whether or not a step played, so at most one step
        // sounds per interval.
        if(walkTimer > maxTime)
        {
        // Steps sound only while a movement key is held on the ground.
        if((Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D)) && isGrounded)
        {
        maxTime = 0.41f;
        // The tag from checkFromTag picks the clip: "WoodGround" selects the wood sound and any
        // other tag the default walk clip.
        if(groundName == "WoodGround")
        {
          audioSource.clip = woodClip;
        }
        else
        {
          audioSource.clip = walkClip;
        }
        
        // Pitch is randomised between 0.5 and 1 so repeated steps vary.
        audioSource.pitch = Random.Range(0.5f,1f);
        audioSource.volume = 0.06f;
        audioSource.Play();
        }
        walkTimer = 0;
      }
    } 

    private void checkFromTag()//Comprobar objeto donde este el jugador
    {
        // A 1.5-unit downward ray; when it hits nothing, the previous tag is kept.
        if(Physics.Raycast(transform.position, -Vector3.up,out hit,1.5f))
        {
            if(hit.transform != null)
            {
              groundName = hit.transform.tag;
            }
           
        }

    }

}
