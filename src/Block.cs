using System.Collections;
using UnityEngine;

public class Block : MonoBehaviour
{
    public BlockType type;

    public Rigidbody2D rigidbody;

    void Awake()
    {
        rigidbody = GetComponent<Rigidbody2D>();
    }

    public void DelayDeactive(float delay)
    {
        StartCoroutine(Deactive(delay));
    }

    IEnumerator Deactive(float delay)
    {
        yield return new WaitForSeconds(delay);
        gameObject.SetActive(false);
    }

    public void Destroy()
    {
        gameObject.SetActive(false);
    }
}
