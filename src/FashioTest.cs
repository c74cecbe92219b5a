/*
 * Builds one skinned mesh on target from the SkinnedMeshRenderers under source. Each source
 * renderer name is split on '_' into a group (second part) and a variant (third part); for example
 * "a_body_1" files under group "body", variant "1". The variant "1" of every group is merged, with
 * its bones matched by name to transforms under target.
 */
using UnityEngine;
using System.Collections.Generic;

public class FashioTest : MonoBehaviour
{

	public Transform source;

	public Transform target;

    private Dictionary<string, Dictionary<string, SkinnedMeshRenderer>> data = new Dictionary<string, Dictionary<string, SkinnedMeshRenderer>>();

	// Use this for initialization
	void Start ()
	{
		SkinnedMeshRenderer[] _render = source.GetComponentsInChildren<SkinnedMeshRenderer> (true);
		foreach (SkinnedMeshRenderer _rend in _render) {
			// Every renderer name needs at least three '_'-separated parts, and a repeated group
			// and variant pair makes Dictionary.Add throw.
			string[] _split = _rend.name.Split('_');
			if(!data.ContainsKey(_split[1]))
            {
                data.Add(_split[1], new Dictionary<string, SkinnedMeshRenderer>());
            }
            data[_split[1]].Add(_split[2], _rend);
        }
		SkinnedMeshRenderer renderer = target.gameObject.AddComponent<SkinnedMeshRenderer> ();
        Transform[] allTransforms = target.GetComponentsInChildren<Transform>();
        List<CombineInstance> combineList = new List<CombineInstance>();
        List<Material> material = new List<Material>();
        List<Transform> bones = new List<Transform>();
        foreach (KeyValuePair<string, Dictionary<string, SkinnedMeshRenderer>> keyValuePair in data)
        {
            SkinnedMeshRenderer render = new SkinnedMeshRenderer();
            // Each group must contain a variant "1", or the indexer throws KeyNotFoundException.
            render = keyValuePair.Value["1"];
            CombineInstance instance = new CombineInstance();
            instance.mesh = render.sharedMesh;
            combineList.Add(instance);
            material.AddRange(render.materials);
            foreach (Transform bone in render.bones)
            {
                // A bone is matched to the first same-named transform under target; a bone with no
                // such transform is left out of the list.
                foreach (Transform find in allTransforms)
                {
                    if (find.name != bone.name)
                        continue;
                    bones.Add(find);
                    break;
                }
            }
        }
        renderer.sharedMesh = new Mesh();
        // With mergeSubMeshes false each part stays its own submesh, in list order, matching the
        // order materials were added; useMatrices false takes part vertices as they are, without
        // their transforms.
        renderer.sharedMesh.CombineMeshes(combineList.ToArray(), false, false);
        renderer.bones = bones.ToArray();
        renderer.materials = material.ToArray();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
