using UnityEngine;

[System.Serializable]
public class KingMeBlue : MonoBehaviour
{
    public KingMeBlue()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Crowning widens the piece on x and z to 0.75 and leaves y alone; a second trigger sets
        // the same values, so re-entry does nothing more.
        if (other.tag == "Selectable1")
        {
            float temp = 0.75f;
            Vector3 temp1 = this.transform.localScale;
            temp1.x = temp;
            this.transform.localScale = temp1;
            float temp2 = 0.75f;
            Vector3 temp3 = this.transform.localScale;
            temp3.z = temp2;
            this.transform.localScale = temp3;
        }
    }

    public virtual void Main()
    {
    }
}
