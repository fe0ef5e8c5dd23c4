using UnityEngine;

public class SignIn : MonoBehaviour
{
    public void Active()
    {
        gameObject.SetActive(true);
    }
}
