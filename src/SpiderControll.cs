/*
 * Moves the player character through a rescue level. FixedUpdate reads joystick axes from ETCInput
 * and moves the Rigidbody, while UI event handlers switch between walking, flying and flying with
 * a patient. Trigger contacts drive the rescue forward. Touching an Enemy, Enemy1 or Enemy2 tag
 * starts timed coroutines that play a pickup animation, swap the patient models and turn on the
 * fly-with-patient button. Some destination tags swap in the next start and destination pair, and
 * the rest play Dance and show the win screen four seconds later. Start saves the scene name,
 * which LevelManager uses for unlocks.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class SpiderControll : MonoBehaviour
{

    private Animator anim;
    private float h;
    private float v;
    private Vector3 movement;
    private Rigidbody rigi;

    /// <summary>
    /// This is the climb rate in units per second, applied in Update while buttonpressed is true.
    /// With the default value of 200, the character rises 200 units each second.
    /// </summary>
    public float upSpeed = 200.0f;
    public GameObject text;

    public GameObject point;
    public GameObject pointa;
    public GameObject pointb;
    public GameObject pointc;
    public GameObject InJure1;
    public GameObject Injure2;
    public GameObject injure3;
    public GameObject walkinjure;
    public GameObject walkinjure1;
    public GameObject Flyinjurepatient;
    public GameObject Flyinjurepatient1;
    public GameObject landinjure;
    public GameObject landinjure1;
    public float speed = 2.0f;
    public GameObject btnFly;
    public GameObject jumpBTN;
    public GameObject flyinjureBTn;
    public GameObject Image;
    public GameObject youWon;
    /// <summary>
    /// The fly handlers set this and SimpleFlyOFf and FlyInureOFF clear it. While it is true,
    /// Update lifts the character on every frame.
    /// </summary>
    public bool buttonpressed;
    public GameObject bgImage;
    public GameObject desttination1;
    public GameObject destination2;
    public GameObject startPoint;
    public GameObject startpoint2;
    public GameObject startpoint3;
    public GameObject destinationpoint3;
    public GameObject startPoint4;
    public GameObject destination4;
    public GameObject startpoint5;
    public GameObject destinationPoint5;
    public GameObject startPoint6;
    public GameObject destinationPoint6;


    


    // Use this for initialization
    void Start()
    {
      
       
        // This is saved whenever a level starts, so LevelManager counts a level as reached as soon
        // as it is entered, not when it is won.
        PlayerPrefs.SetString("SaveLevel", SceneManager.GetActiveScene().name);
        anim = GetComponent<Animator>();
        rigi = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
       
      if (buttonpressed)
        {
            // Translate works in local space by default, so the climb follows the character's own
            // up axis. Multiplying by deltaTime keeps the rate independent of frame rate.
            transform.Translate(0, upSpeed * Time.deltaTime, 0);
            
        }
    }


    void FixedUpdate()
    {
        h = ETCInput.GetAxis("Horizontal");
        v = ETCInput.GetAxis("Vertical");
        // The raw vertical axis goes straight to the Walk parameter, so moving backward sends a
        // negative value.
        anim.SetFloat("Walk", v);
      
        Move(h, v);


    }
    void Move(float h, float v)
    {
        

        movement.Set(h, 0f, v);
        // For example, with h = 1, v = 0, speed 2 and a fixed step of 0.02 s, the character moves
        // 0.04 units along world X in one step.
        movement = movement * Time.deltaTime * speed;

        // The offset is added in world space, so joystick directions ignore which way the
        // character faces.
        rigi.MovePosition(transform.position + movement);
    }

    public void Jump()
    {
        anim.Play("Jump");
    }

    public void SimpleFly(BaseEventData args)
    {
        bgImage.SetActive(true);
        // Gravity is turned off so the character does not fall while Update lifts it. The matching
        // off handler turns gravity back on.
        GetComponent<Rigidbody>().useGravity = false;
        anim.Play("Fly");
        buttonpressed = true;
        
    }
    public void SimpleFlyOFf(BaseEventData args)
    {
        bgImage.SetActive(false);
        GetComponent<Rigidbody>().useGravity = true;
        // Clearing the flag stops the climb, and the restored gravity lets the character fall back
        // while the landing animation plays.
        buttonpressed = false;
       
        anim.Play("landing");
    }
    public void FlyInure(BaseEventData args)
    {
        bgImage.SetActive(true);
        GetComponent<Rigidbody>().useGravity = false;
        buttonpressed = true;
        // Used for the first rescue. It swaps Injure2, the patient carried on foot, for injure3,
        // the patient carried in flight.
        anim.Play("FlyInjure");
        injure3.SetActive(true);
        Injure2.SetActive(false);
    }
    public void FlyInureOFF(BaseEventData args)
    {
        bgImage.SetActive(false);
        GetComponent<Rigidbody>().useGravity = true;
        buttonpressed = false;
        anim.Play("Patient hold Walk");

    }





    /// <summary>
    /// Same flight setup as FlyInure, but it turns on the flying patient model used after the
    /// Enemy1 pickup.
    /// </summary>
    public void FlyInure1(BaseEventData args)
    {
        bgImage.SetActive(true);
        GetComponent<Rigidbody>().useGravity = false;
        buttonpressed = true;
        anim.Play("FlyInjure");
        Flyinjurepatient.SetActive(true);
        walkinjure.SetActive(false);
        Injure2.SetActive(false);
    }
    /// <summary>
    /// Same flight setup again, turning on the patient model from the Enemy2 pickup and hiding
    /// every walking patient model.
    /// </summary>
    public void FlyInure2(BaseEventData args)
    {
        bgImage.SetActive(true);
        GetComponent<Rigidbody>().useGravity = false;
        buttonpressed = true;
        anim.Play("FlyInjure");
        Flyinjurepatient1.SetActive(true);
        Injure2.SetActive(false);
        walkinjure.SetActive(false);
        walkinjure1.SetActive(false);
    }









    



    /// <summary>
    /// The tag chooses the stage. 1stDestinationPoint, 3rdDestinationPoint, 5thDestinationPoint and
    /// 7thDestinationPoint turn off the start and destination pair just reached and turn on the
    /// next one. DestinatioPoint, 2ndDestinationPoint, 4thDestinationPoint and 6thDestinationPoint
    /// end the level through Youwon.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            btnFly.SetActive(false);
            // All these coroutines start together, so each wait counts from the pickup. The
            // message shows from 0 to 6 s, the image shows at 1.5 s, the marker hides at 2 s, the
            // patient swaps at 2.5 s and the image hides at 5 s.
            StartCoroutine(message());
            StartCoroutine(point1());
            anim.Play("lifting patient");
            StartCoroutine(PlayerOn());
            StartCoroutine(ImageON());
            StartCoroutine(imageOFF());
           
        }

        else if (other.gameObject.tag == "DestinatioPoint")
        {
            Injure2.SetActive(false);
            anim.Play("Dance");
            // The win screen comes four seconds later, which leaves time for the Dance animation.
            StartCoroutine(Youwon());
           


        }

        else if (other.gameObject.tag == "2ndDestinationPoint")
        {
            walkinjure.SetActive(false);
            anim.Play("Dance");
            StartCoroutine(Youwon());


        }
        else if (other.gameObject.tag == "4thDestinationPoint")
        {
            Flyinjurepatient1.SetActive(false);
            walkinjure1.SetActive(false);
            anim.Play("Dance");
            StartCoroutine(Youwon());


        }
        else if (other.gameObject.tag == "6thDestinationPoint")
        {
            Flyinjurepatient1.SetActive(false);
            walkinjure1.SetActive(false);
            anim.Play("Dance");
            StartCoroutine(Youwon());


        }
        else if (other.gameObject.tag == "3rdDestinationPoint")
        {
            Flyinjurepatient1.SetActive(false);
            destination4.SetActive(true);
            startPoint4.SetActive(true);
            destinationpoint3.SetActive(false);
            startpoint3.SetActive(false);
            flyinjureBTn.SetActive(false);
            walkinjure.SetActive(false);
            anim.Play("Idle");
		}

        else if (other.gameObject.tag == "5thDestinationPoint")
        {
            startPoint4.SetActive(false);
            destination4.SetActive(false);
            startpoint5.SetActive(true);
            destinationPoint5.SetActive(true);
            Flyinjurepatient1.SetActive(false);
            walkinjure1.SetActive(false);
            anim.Play("Idle");
        }

         else if (other.gameObject.tag == "7thDestinationPoint")
        {
            startpoint5.SetActive(false);
            destinationPoint5.SetActive(false);
            startPoint6.SetActive(true);
            destinationPoint6.SetActive(true);
            Flyinjurepatient1.SetActive(false);
            walkinjure1.SetActive(false);
            anim.Play("Idle");
        }



        else if (other.gameObject.tag == "1stDestinationPoint")
        {
            Flyinjurepatient1.SetActive(false);
            startpoint2.SetActive(true);


            startPoint.SetActive(false);
            desttination1.SetActive(false);
            destination2.SetActive(true);
            landinjure.SetActive(true);
            Injure2.SetActive(false);
            anim.Play("Idle");
            flyinjureBTn.SetActive(false);
            
        }

        else if (other.gameObject.tag == "Enemy1")
        {
            btnFly.SetActive(false);
            StartCoroutine(point2());
            StartCoroutine(message());
            anim.Play("lifting patient");
            StartCoroutine(ImageON());
            StartCoroutine(imageOFF());
            StartCoroutine(playerOnSecond());
         
        }

        else if (other.gameObject.tag == "Enemy2")
        {
            // jumpBTN is hidden right away here, because playerOnThird, unlike the other two
            // swaps, does not hide it.
            StartCoroutine(message());
            jumpBTN.SetActive(false);
            btnFly.SetActive(false);
            StartCoroutine(point3());
            StartCoroutine(point4());
            anim.Play("lifting patient");
            StartCoroutine(ImageON());
            StartCoroutine(imageOFF());
            StartCoroutine(playerOnThird());
           

            
        }


    }

    void OnTriggerExit()
    {

    }
   

    IEnumerator ImageON()
    {

        yield return new WaitForSeconds(1.5f);
        Image.SetActive(true);
    }


    IEnumerator PlayerOn()
    {

        yield return new WaitForSeconds(2.5f);
        InJure1.SetActive(false);
        Injure2.SetActive(true);
        // This runs after the lifting animation from the pickup has played for 2.5 s. The fly
        // button is turned on only now, once the carried patient model is showing.
        anim.Play("Patient hold Walk");
        jumpBTN.SetActive(false);
        flyinjureBTn.SetActive(true);
    }

    IEnumerator playerOnSecond()
    {

        yield return new WaitForSeconds(2.5f);
        landinjure.SetActive(false);
        walkinjure.SetActive(true);
        anim.Play("Patient hold Walk");
        jumpBTN.SetActive(false);
        flyinjureBTn.SetActive(true);
    }

    IEnumerator playerOnThird()
    {

        yield return new WaitForSeconds(2.5f);
        landinjure1.SetActive(false);
        walkinjure1.SetActive(true);
        anim.Play("Patient hold Walk");
        flyinjureBTn.SetActive(true);
    }

IEnumerator imageOFF()
    {

        yield return new WaitForSeconds(5f);
        Image.SetActive(false);

    }

    IEnumerator Youwon()
    {
        // The wait uses scaled time. Afterward it mutes audio and freezes time, and NextLevel and
        // GamePlay reset both.
        yield return new WaitForSeconds(4f);
        AudioListener.volume = 0;

        youWon.SetActive(true);
        Time.timeScale = 0;
        AdsManager.Instance.ShowHeyzappUnityAndAdmob();

    }

    IEnumerator point1()
    {
        yield return new WaitForSeconds(2f);
        point.SetActive(false);

    }
    IEnumerator point2()
    {
        yield return new WaitForSeconds(2f);
        pointa.SetActive(false);

    }
    IEnumerator point3()
    {
        yield return new WaitForSeconds(2f);
        pointb.SetActive(false);

    }
    IEnumerator point4()
    {
        yield return new WaitForSeconds(2f);
        pointc.SetActive(false);

    }
    IEnumerator message()
    {
        
        // The message is shown before the first yield, so it appears in the same frame as the
        // trigger contact.
        text.SetActive(true);
        yield return new WaitForSeconds(6f);
        text.SetActive(false);



    }




}
