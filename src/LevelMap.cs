using System.Collections.Generic;
using UnityEngine;

public class LevelMap : MonoBehaviour
{
    public int themeId;

    public Dictionary<BlockType, float> totalMass = new Dictionary<BlockType, float>();

    public virtual void SetUp()
    {
        foreach (DeliverZone zone in GetComponentsInChildren<DeliverZone>())
        {
            zone.SetUp(Controller.Instance.themeMaterials[themeId].color);
        }
    }

    public virtual void OnBlockDetroyed(Block block, float percentage)
    {
    }
}
