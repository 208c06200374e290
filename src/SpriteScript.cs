/*
 * Chains buildings. Each one measures its solid colliders; when the player comes within 500 units
 * of baseGameObject, it clones a random prefab from the camera's BuildingList just past its own
 * right edge and records the new x in ZoomConditionPitBehaviour.gaps. Once the player is more than
 * 10 units beyond its right end, it moves under DestroyPool, deactivates and removes that entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SpriteScript : MonoBehaviour
{
    public float minSpacing = 20f;
    public float maxSpacing = 30f;
    public Transform baseGameObject;
    public Transform SpriteObject;
    public bool isUp;
    public bool hasDied;
    private bool hasSpawned;
    private List<GameObject> spawnObjects;
    public float rightOfPivot;
    public float leftOfPivot;
    public Bounds bounds;

    public GlobalReferenceobject GRO;

    private float gap;

    private void Awake()
    {
        GetBounds();
    }

    void Start()
    {
        // Reseeds Unity's shared Random, which affects every later Random call in the scene.
        UnityEngine.Random.seed = (int)(Time.timeSinceLevelLoad + UnityEngine.Random.Range(0, 10000));
        spawnObjects = Camera.main.GetComponent<BuildingList>().BuildingObjects;

    }
private void GetBounds()
{
    Collider[] colliders = GetComponentsInChildren<Collider>();
    // Only non-trigger colliders count; with none, the serialized pivot extents are kept.
    Collider firstNonTrigger = colliders.Where(c => !c.isTrigger).FirstOrDefault();
    
    if (firstNonTrigger != null)
    {
        bounds = firstNonTrigger.bounds;
        foreach (Collider c in colliders)
        {
            if (!c.isTrigger)
            {
                bounds.Encapsulate(c.bounds);
            }
        }
    
        float minX = bounds.min.x;
        float maxX = bounds.max.x;
    
        // Calculate left and right of pivot
        leftOfPivot = transform.position.x - minX;
        rightOfPivot = maxX - transform.position.x;
    }
}
void OnDrawGizmos()
{
    Gizmos.color = new Color(1, 0, 0, 0.5F);
    Gizmos.DrawLine(new Vector3(transform.position.x - leftOfPivot, transform.position.y, 0), new Vector3(transform.position.x + rightOfPivot, transform.position.y, 0));
}
    public void SpawnBuilding()
    {
        int rand = UnityEngine.Random.Range(0, spawnObjects.Count);
        GameObject building = Instantiate(spawnObjects[rand]);
        SpriteScript script = building.GetComponent<SpriteScript>();
        var spacing = UnityEngine.Random.Range(minSpacing, maxSpacing);
        // Edge to edge plus spacing: at x 100 with rightOfPivot 10, a new building with
        // leftOfPivot 8 and spacing 25 goes to x 143, always at height -5.8.
        building.transform.position = new Vector3(transform.position.x + rightOfPivot+script.leftOfPivot + spacing, -5.8F, 0);
        gap = building.transform.position.x;
        ZoomConditionPitBehaviour.gaps.Add(gap);


        building.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // hasSpawned limits each building to one successor.
        if (Vector3.Distance(baseGameObject.position, GRO.PlayerObject.transform.position) < 500 && !hasSpawned)
        {
            hasSpawned = true;
            SpawnBuilding();
        }
        try
        {
            // Exceptions here, such as a missing Renderer, are swallowed.
            if (transform.position.x + baseGameObject.GetComponent<Renderer>().bounds.size.x < GRO.PlayerObject.transform.position.x - 10 && hasSpawned)

            {
                try
                {
                    transform.parent = GRO.DestroyPool.transform;
                    gameObject.SetActive(false);
                    // Removes the successor's x recorded by SpawnBuilding; List.Remove drops only
                    // the first equal value.
                    ZoomConditionPitBehaviour.gaps.Remove(gap);
                }
                catch (Exception e)
                {
                    Debug.Log(e.Message);
                }
            }
        }
        catch (Exception)
        {
        }
    }
}
