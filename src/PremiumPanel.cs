using UnityEngine;

public class PremiumPanel : MonoBehaviour
{
}
