using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A level won by delivering blocks to the Collector; its progress shows the delivered share of
/// each type.
/// </summary>
public class LevelMap_Mode2 : LevelMap
{
    [SerializeField]
    private Text progressText;

    /// <summary>
    /// Sums the mass of each type's blocks, the scale that the Collector's sums are read against.
    /// </summary>
    public override void SetUp()
    {
        totalMass.Clear();
        foreach (Block block in GetComponentsInChildren<Block>())
        {
            totalMass.TryGetValue(block.type, out float mass);
            totalMass[block.type] = mass + block.rigidbody.mass;
        }
        base.SetUp();
    }

    public override void OnBlockDetroyed(Block block, float percentage)
    {
        progressText.text = block.type + " " + (int)percentage + "%";
    }
}
