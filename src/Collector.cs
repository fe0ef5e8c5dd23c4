/*
 * Accumulates, per block type, the mass of blocks that enter its trigger while the current level
 * map is a LevelMap_Mode2. Each arrival is reported to that map with a collected-to-total ratio,
 * and the block is then retired. Awake must run before any trigger so the dictionary exists, and
 * Clean empties the tally between levels.
 */
using System.Collections.Generic;
using UnityEngine;

public class Collector : MonoBehaviour, ICleanable
{
    public static Collector Instance;
    public Dictionary<BlockType, float> totalMass;
    public LevelMap selectedLevelMap;
    [SerializeField]
    private BoxCollider2D[] bc;
    // Use this for initialization
    void Awake()
    {
        Instance = this;
        totalMass = new Dictionary<BlockType, float>();
        bc = GetComponents<BoxCollider2D>();
    }

    public void SetCollector(float size)
    {
        bc = GetComponents<BoxCollider2D>();
        // Needs at least four BoxCollider2D components; the fourth in GetComponents order is moved
        // vertically by size.
        bc[3].offset = new Vector2(0, size);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (selectedLevelMap.GetType().Equals(typeof(LevelMap_Mode2)) && collision.CompareTag("Block"))
        {
            Block block = collision.GetComponent<Block>();
            // Rigidbody mass is scaled by 100, so a block of mass 0.25 adds 25 to its type's
            // tally.
            float mass = block.rigidbody.mass * 100;
            if (!totalMass.ContainsKey(block.type))
            {
                totalMass.Add(block.type, mass);
            }
            else
            {
                totalMass[block.type] += mass;
            }
            LevelMap levelMap = GameController.Instance.levelGenerator.selectedLevelMap;
            float percentage = totalMass[block.type] / levelMap.totalMass[block.type];
            if (100 - percentage <= 0.001f)
            {
                percentage = 100;
            }
            selectedLevelMap.OnBlockDetroyed(block, percentage);
            block.DelayDeactive(0.2f);
        }
    }

    public void Clean(){
        if(totalMass != null){
            totalMass.Clear();
        }
    }
}
