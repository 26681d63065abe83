/*
 * Sets the first Text found on this object or its children to a dark colour on select, and makes
 * it partly see-through on deselect.
 */
using UnityEngine;
using UnityEngine.UI;

public class _UIselect : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }

    public void OnSelect(UnityEngine.EventSystems.BaseEventData eventData)
    {
        this.GetComponentInChildren<Text>().color = new Color32(29, 29, 27, 255);
    }

    public void OnDeselect(UnityEngine.EventSystems.BaseEventData eventData)
    {
        // Same RGB as OnSelect; alpha 180 of 255 leaves the text about 70% opaque.
        this.GetComponentInChildren<Text>().color = new Color32(29, 29, 27, 180);
    }
}
