using UnityEngine;

public class CloudSavingPanel : MonoBehaviour
{
}
