/*
 * Lets the player pick up this physics object with the left mouse button, slide it over the scene
 * under the cursor, and drop it. A click whose ray hits this object lifts it by liftAmount, stops
 * its motion, marks it selected and shows the gray material from Resources. While the button is
 * held, each frame moves it to the ray hit, with gravity off and Y frozen. Release restores
 * gravity, free Y movement and the original material.
 */
using UnityEngine;

[System.Serializable]
public class Drag : MonoBehaviour
{
    private Ray ray;

    private RaycastHit hit;

    private bool selected = false;

    private string mytag;

    private Material originalMat;

    private Material selectMat;

    public float liftAmount = 0;

    public Drag()
    {
    }

    public virtual void Start()
    {
        this.mytag = this.gameObject.tag;
        this.selectMat = Resources.Load("Gray") as Material;
        // Kept so the release branch can put the object's own look back after the gray highlight.
        this.originalMat = this.GetComponent<Renderer>().material;
    }

    public virtual void Update()
    {
        if ((Input.GetMouseButton(0) && this.selected == true))
        {
            this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only x and z follow the hit point, so the object keeps the height it was lifted to.
            if (Physics.Raycast(this.ray, out this.hit))
            {
                Vector3 movedX = this.transform.position;
                movedX.x = this.hit.point.x;
                this.transform.position = movedX;
                Vector3 movedZ = this.transform.position;
                movedZ.z = this.hit.point.z;
                this.transform.position = movedZ;
                this.GetComponent<Rigidbody>().useGravity = false;
                this.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
            }
        }
        // On the press frame the drag block above is skipped because selected is still false, so
        // the lift happens before any sliding.
        if ((Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.gameObject == this.gameObject))
        {
            Vector3 lifted = this.transform.position;
            lifted.y += this.liftAmount;
            this.transform.position = lifted;
            this.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            this.selected = true;
            this.GetComponent<Renderer>().material = this.selectMat;
        }
        if ((Input.GetMouseButtonUp(0) == true && this.selected == true))
        {
            this.GetComponent<Rigidbody>().useGravity = true;
            // Clears only the Y-freeze bit, leaving any other constraints set on the Rigidbody.
            this.GetComponent<Rigidbody>().constraints = this.GetComponent<Rigidbody>().constraints & ~RigidbodyConstraints.FreezePositionY;
            this.selected = false;
            this.GetComponent<Renderer>().material = this.originalMat;
        }
    }

    public virtual void Main()
    {
    }
}
