/*
 * Provides parameterless methods that switch this component's own GameObject off or on.
 */
using UnityEngine;

public class ActiveGameObject : MonoBehaviour
{
    public void Deactive()
    {
        gameObject.SetActive(false);
    }

    public void Active()
    {
        gameObject.SetActive(true);
    }
}
