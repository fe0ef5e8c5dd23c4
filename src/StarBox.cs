using UnityEngine;

public class StarBox : MonoBehaviour
{
    public BlockType type;

    public void Destroy()
    {
        gameObject.SetActive(false);
    }
}
