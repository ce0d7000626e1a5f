/*
 * When a collider tagged Selectable1 enters this object's trigger, the object's local scale
 * becomes 0.75 on x and z while y stays unchanged.
 */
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
        if (other.tag == "Selectable1")
        {
            // This is a fixed size, not a multiple of the current one, so repeated triggers give
            // the same result.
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
