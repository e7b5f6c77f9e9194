/*
 * Runs a two-stage box hand-off. A box1Collision.Box1Collides hit swaps box1 for bikebox and sets
 * uthaliaisne, and a later Box2Collisiondetection.Box2Colllision swaps bikebox for box2 and sets
 * dropkrdiaisne. Start resets both static flags, and other scripts can read them.
 */
using UnityEngine.UI;
using UnityEngine;

public class CompleteScript : MonoBehaviour
{
    public GameObject bikebox;
    public GameObject box1;
    public GameObject box2;
    public GameObject place1;
    public GameObject place2;
    public static bool uthaliaisne;
    public static bool dropkrdiaisne;

    // Use this for initialization
    void Start()
    {
        dropkrdiaisne = false;
        uthaliaisne = false;
    
        bikebox = GameObject.Find("bikebox");
        bikebox.SetActive(false);
    
        box2.SetActive(false);
        box1.SetActive(true);    //enable for single primary use
    }

    // Update is called once per frame
    void Update()
    {


        if(box1Collision.Box1Collides && uthaliaisne == false)
        {
            box1.SetActive(false);
            bikebox.SetActive(true);
            print("a to rha is k andar");
            uthaliaisne = true;
            // Clearing Box2Colllision here means only a box2 collision reported after the pickup
            // can finish the second stage.
            Box2Collisiondetection.Box2Colllision = false;


        }
       if(Box2Collisiondetection.Box2Colllision && uthaliaisne == true)
        {  
            bikebox.SetActive(false);
            box2.SetActive(true);
            dropkrdiaisne = true;

      
        }
     



    }
}
