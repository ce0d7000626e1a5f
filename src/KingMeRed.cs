using UnityEngine;

[System.Serializable]
public class KingMeRed : MonoBehaviour
{
    public KingMeRed()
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
        var otherTag = other.tag;
        // Mirrors KingMeBlue, but reacts to tag "Selectable2", so a red piece is crowned only by
        // colliders carrying that tag.
        if (otherTag == "Selectable2")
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
