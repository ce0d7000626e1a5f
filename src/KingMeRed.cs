/*
 * When a collider tagged Selectable2 enters this object's trigger, its local scale is set to 0.75
 * on x and z while y is kept.
 */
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
        if (otherTag == "Selectable2")
        {
            // This is an absolute value, so a second crowning trigger leaves the scale where it
            // already is.
            float crownedWidth = 0.75f;
            Vector3 widened = this.transform.localScale;
            widened.x = crownedWidth;
            this.transform.localScale = widened;
            float crownedDepth = 0.75f;
            Vector3 deepened = this.transform.localScale;
            deepened.z = crownedDepth;
            this.transform.localScale = deepened;
        }
    }

    public virtual void Main()
    {
    }
}
