/*
 * Semi-transparent target area whose first child renderer gets the given colour, or its type's
 * theme colour, at half alpha.
 */
using UnityEngine;

public class DeliverZone : MonoBehaviour
{
	public BlockType type;
	private SpriteRenderer[] sr;
	void Start()
	{

	}

	public void SetUp(Color c)
	{
		sr = GetComponentsInChildren<SpriteRenderer>();
		GetComponentInChildren<BoxCollider2D>().isTrigger = true;

		if (type != BlockType.None)
		{
			c = Controller.Instance.themeMaterials[(int)type - 1].color;
		}

		c.a = 0.5f;
		sr[0].color = c;
	}
}
