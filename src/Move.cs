/*
 * Controls the player: W and S set a speed along the local x axis, Space shows sprite2 and shields
 * for two seconds, and touching any non-coin trigger while unshielded destroys the player and
 * loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class Move : MonoBehaviour
{ 
    bool shield;
    int shieldA;
    public GameObject obj;
    Text score;
    public Sprite sprite1;
    public Sprite sprite2;
    SpriteRenderer spriteRenderer;
    float speed;

    // Use this for initialization
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        score = GetComponent<Text>();
        score.text = "You lost!!!";
        shield = false;
        shieldA = 1;
        transform.Rotate(0, 90, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Clamps y to plus or minus 4.9 and pins z to -1 before this frame's move, so the limit
        // applies to where the last frame left the player.
        transform.position = new Vector3 (transform.position.x, Mathf.Clamp(transform.position.y, -4.9f, 4.9f), -1);
        if(Input.GetKey(KeyCode.W))
        {
            speed = 0.1f;
        }
        if (Input.GetKey(KeyCode.S))
        {
            speed = -0.1f;
        }
        // speed starts at 0 and keeps its last value after a key is released, so the player keeps
        // moving until the other key is pressed.
        transform.Translate(speed, 0, 0);
        if (Input.GetKeyDown(KeyCode.Space))
        {
            spriteRenderer.sprite = sprite2;
            shield = true;
            shieldA = 0;
            // Cancelling first makes a new press restart the full two seconds instead of letting
            // an earlier timer end the shield early.
            CancelInvoke("Shield");
            Invoke("Shield", 2);
        }

       
    }
    void Shield()
    {
        shield = false;
        spriteRenderer.sprite = sprite1;
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.tag != "coin" && shield == false)
        {
            Destroy(gameObject);
            Application.LoadLevel(0);
        }
    }

}
