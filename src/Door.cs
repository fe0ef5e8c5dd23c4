using UnityEngine;

/// <summary>
/// Opened by a DoorButton: the door is hidden.
/// </summary>
public class Door : MonoBehaviour, IOnButtonActivated
{
    public void Active()
    {
        gameObject.SetActive(false);
    }
}
