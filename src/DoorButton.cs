/*
 * Switch that, on its first collision with a block or star box, plays its "Active" animation and
 * calls Active on the IOnButtonActivated component of each linked object. Start colours it like
 * the dead zones, from the type's material or the level theme.
 */
using UnityEngine;

public class DoorButton : MonoBehaviour
{
    private Animator ani;

    [SerializeField]
    private GameObject[] obj;

    private IOnButtonActivated[] listenner;

    private bool active = false;

    [SerializeField]
	private SpriteRenderer sr;

    [SerializeField]
	private BlockType type;

    // Use this for initialization
    void Start()
    {
        ani = GetComponent<Animator>();
        listenner = new IOnButtonActivated[obj.Length];
        for (int i = 0; i < obj.Length; i++)
        {
            // Each linked object needs an IOnButtonActivated component, since entries are called
            // on activation without a null check.
            listenner[i] = obj[i].GetComponent<IOnButtonActivated>();
        }

        int themeId = GameController.Instance.levelGenerator.selectedLevelMap.themeId;

        if (!type.Equals(BlockType.None)){
			sr.color = Controller.Instance.themeMaterials[(int)type - 1].color; 
		}
		else{	
			sr.color = Controller.Instance.themeMaterials[themeId].color; 
		}

    }

    public void OnCollisionEnter2D(Collision2D c)
    {
        if (!active)
        {
            if (c.collider.CompareTag("Block") || c.collider.CompareTag("StarBox"))
            {
                ani.SetTrigger("Active");
                for (int i = 0; i < listenner.Length; i++)
                {
                    listenner[i].Active();
                }
                // The flag makes the switch one-shot, so later collisions are ignored.
                active = true;
                SoundManager.Instance.PlaySFX(SFX.button2, 0.4f);
            }
        }
    }
}
