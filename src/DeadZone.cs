/*
 * Coloured zone that destroys blocks and star boxes of its own BlockType on trigger entry. Init
 * takes the colour from the level's theme material, or from the type's own material when a type is
 * set, and applies it to every listed sprite.
 */
using UnityEngine;

public class DeadZone : MonoBehaviour
{
    [SerializeField]
    private BlockType type;
    [SerializeField]
    private SpriteRenderer[] sr;
    private Color mainColor = new Color();
    // Use this for initialization
    void Start()
    {
        Init();
    }

    public void Init()
    {
        int themeId = GameController.Instance.levelGenerator.selectedLevelMap.themeId;

        if (!type.Equals(BlockType.None))
        {
            // Typed zones read themeMaterials at the type's value minus one.
            mainColor = Controller.Instance.themeMaterials[(int)type - 1].color;
        }
        else
        {
            mainColor = Controller.Instance.themeMaterials[themeId].color;
        }

        for (int i = 0; i < sr.Length; i++)
        {
            sr[i].color = mainColor;
        }
    }

    public void OnTriggerEnter2D(Collider2D c)
    {
        if (c.CompareTag("Block"))
        {
            try
            {
                Block block = c.GetComponent<Block>();
                // A zone of type None only removes objects whose type is also None; a missing
                // component is caught and logged.
                if (block.type.Equals(type))
                {
                    block.Destroy();
                }
            }
            catch (System.Exception e)
            {
                Debug.Log(e);
            }
        }
        else if (c.CompareTag("StarBox"))
        {
            try
            {
                StarBox star = c.GetComponent<StarBox>();
                if (star.type.Equals(type))
                {
                    star.Destroy();
                }
            }
            catch (System.Exception e)
            {
                Debug.Log(e);
            }
        }
    }
}
