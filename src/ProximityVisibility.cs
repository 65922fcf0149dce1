/*
 * Each frame, shows or hides the Renderer on Tableau depending on whether declencheur is within
 * proximity world units of this object.
 */
using System;
using UnityEngine;

[Serializable]
public class ProximityVisibility : MonoBehaviour
{
    public GameObject declencheur = null;
    public float proximity;
    public GameObject Tableau = null;

    /// <summary>
    /// The default range is 2 world units.
    /// </summary>
    public ProximityVisibility()
    {
        proximity = 2;
    }

    public virtual void Update()
    {
        float distance = Vector3.Distance(declencheur.transform.position, transform.position);
        // Being exactly at the range counts as out of range: with proximity 2, a distance of 2.0
        // hides Tableau, while 1.99 shows it.
        bool outOfRange = distance >= proximity;

        if (outOfRange)
        {
            Tableau.GetComponent<Renderer>().enabled = false;
        }
        else
        {
            Tableau.GetComponent<Renderer>().enabled = true;
        }
    }
}
