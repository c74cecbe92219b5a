/*
 * Puts one shared material, picked by index from materials, on every listed renderer.
 */
using UnityEngine;

public class PetMaterialCpt : MonoBehaviour
{

    [SerializeField]
    private Material[] materials;

    [SerializeField]
    private Renderer[] renderers;

    // Use this for initialization
    void Start()
    {

    }

    public void SetMaterial(int materialID)
    {
        foreach(Renderer renderer in renderers)
        {
            // materialID must be a valid index into materials.
            renderer.sharedMaterial = materials[materialID];
        }
    }
}
