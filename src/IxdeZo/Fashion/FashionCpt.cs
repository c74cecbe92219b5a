/*
 * Rebuilds the character's look as one SkinnedMeshRenderer on this GameObject from part renderers
 * listed per slot in RenderPairList. SetFashion picks, for each slot, the part whose key is the
 * chosen ID as text, merges those meshes, remaps their bones by name to this object's transforms
 * and applies tint colours. Wings are separate objects indexed by wing ID; wing 3 and weapon 3
 * also switch extra objects. HideBody and ShowBody toggle wings and extras using the IDs stored by
 * the last SetFashion, and Awake builds the all-zero look.
 */
using UnityEngine;
using System.Collections.Generic;
using IxdeZo.Data;

namespace IxdeZo.Fashion
{
	/// <summary>
	/// 挂在角色上面
	/// 上面有身体各个部位的mesh
	/// </summary>
	public class FashionCpt : MonoBehaviour
	{
        /// <summary>
        /// Two parallel lists stand in for a dictionary, which Unity cannot serialize: Keys[i]
        /// names the part in Renderers[i], so both must keep the same length and order.
        /// </summary>
        [System.Serializable]
        public class SkinnedMeshRenderPair
        {
            public List<string> Keys;
            public List<SkinnedMeshRenderer> Renderers;

            public SkinnedMeshRenderPair()
            {
                Keys = new List<string>();
                Renderers = new List<SkinnedMeshRenderer>();
            }
        }

        [System.Serializable]
        public class SkinnedMeshRenderPairList
        {
            /// <summary>
            /// Keys holds slot names such as "body" or "helmet", and Pairs[i] holds the parts of
            /// the slot Keys[i].
            /// </summary>
            public List<string> Keys;
            public List<SkinnedMeshRenderPair> Pairs;

            public SkinnedMeshRenderPairList()
            {
                Keys = new List<string>();
                Pairs = new List<SkinnedMeshRenderPair>();
            }
        }

        public SkinnedMeshRenderPairList RenderPairList = new SkinnedMeshRenderPairList();

		/// <summary>
		/// Indexed by wing ID; a null entry means that ID has no wing object, and every wing ID
		/// used must be within the array.
		/// </summary>
		[SerializeField]
        private GameObject[] wings;

		private Transform target;

		[SerializeField]
		public Transform source;
        //-------------------wing3---------------
        [SerializeField]
        private GameObject[] Wing3Parts;
        [SerializeField]
        private GameObject[] Weapon3Parts;

        [SerializeField]
        public Material[] BodyMaterials;

        /// <summary>
        /// When set, a non-zero helmet is drawn together with the first part of the helmet slot.
        /// </summary>
        public bool AlwaysHaveHelmet0 = false;

        /// <summary>
        /// Stored by SetFashion so ShowBody and HideBody act on the current choice.
        /// </summary>
        private int curWingID;
        private int curWeaponID;

		// Use this for initialization
		void Awake ()
		{
			// The merged renderer is added to this object, and bones are looked up among its
			// children.
			target = transform;
            Data.FashionCptData newData = new FashionCptData();
            newData.helmetID = 0;
            newData.bodyID = 0;
            newData.beltID = 0;
            newData.bracerID = 0;
            newData.maskID = 0;
            newData.weaponID = 0;
            newData.wingID = 0;

            SetFashion( newData );
		}

        public void HideBody()
        {
            // Wing 3 extras are switched off once per non-null wing, so they end up off whenever
            // any wing exists.
            for (int i = 0; i < wings.Length; ++i)
            {
                GameObject wing = wings[i];
                if (wing != null)
                {
                    wing.SetActive(false);
                    foreach (GameObject go in Wing3Parts)
                    {
                        go.SetActive(false);
                    }
                }
            }
            if(curWeaponID == 3)
            {
                foreach (GameObject weapon in Weapon3Parts)
                {
                    weapon.SetActive(false);
                }
            }
        }

        public void ShowBody()
        {
            // Only the current wing comes back; its extras are shown only for wing ID 3.
            if (wings[curWingID] != null)
            {
                wings[curWingID].SetActive(true);
                switch (curWingID)
                {
                    case 3:
                        foreach (GameObject go in Wing3Parts)
                        {
                            go.SetActive(true);
                        }
                        break;
                    default:
                        break;
                }
            }
            if (curWeaponID == 3)
            {
                foreach (GameObject weapon in Weapon3Parts)
                {
                    weapon.SetActive(true);
                }
            }
        }

        public void SetFashion(Data.FashionCptData _data, int color = 0)
        {
            int bodyID = _data.bodyID;
            int helmetID = _data.helmetID;
            int maskID = _data.maskID;
            int bracerID = _data.bracerID;
            int weaponID = _data.weaponID;
            int beltID = _data.beltID;
            int wingID = _data.wingID;

            curWeaponID = weaponID;
            curWingID = wingID;

            // Every wing is switched off first so only the chosen one stays active.
            for (int i = 0; i < wings.Length; ++i )
            {
                GameObject wing = wings[i];
                if (wing != null)
                {
                    wing.SetActive(false);
                    foreach (GameObject go in Wing3Parts)
                    {
                        go.SetActive(false);
                    }
                }
            }
            if (wings[wingID] != null)
            {
                wings[wingID].SetActive(true);
                // Colour 0 sets a mid grey tint, 1 a purple one (169/256, 0, 150/256); any other
                // value leaves the tint as it is. Renderer.material gives this wing its own copy
                // of the material.
                switch (color)
                {
                    case 0:
                        wings[wingID].GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 0.5f));
                        break;
                    case 1:
                        wings[wingID].GetComponent<Renderer>().material.SetColor("_TintColor", new Color(169.0f / 256, 0.0f, 150.0f / 256, 0.5f));
                        break;
                }


                switch (wingID)
                {
                    case 3:
                        foreach (GameObject go in Wing3Parts)
                        {
                            go.SetActive(true);
                        }
                        break;
                    default:
                        break;
                }
            }

            SkinnedMeshRenderer renderer = target.gameObject.GetComponent<SkinnedMeshRenderer>();
            if (renderer != null)
            {
                // The previous merged mesh is destroyed before a new one replaces it, so repeated
                // calls do not keep old meshes in memory.
                Destroy(renderer.sharedMesh);
            }
            else
            {
                renderer = target.gameObject.AddComponent<SkinnedMeshRenderer>();
            }

			// Without includeInactive, transforms under inactive children are not found, so bones
			// there are left out.
			Transform[] allTransforms = target.GetComponentsInChildren<Transform> ();
			List<CombineInstance> combineList = new List<CombineInstance>();
			List<Material> materials = new List<Material> ();
			List<Transform> bones = new List<Transform>();

			// IDs are matched as text, so bodyID 2 selects the part keyed "2". Slots "body1",
			// "body2" and "helmet" are skipped when no such key exists, and "bracer" and "mask"
			// are skipped for ID 0.
			for (int i = 0; i < RenderPairList.Keys.Count; ++i)
			{
                SkinnedMeshRenderer render = null;
                SkinnedMeshRenderPair pair = RenderPairList.Pairs[i];
                int index = 0;
                switch (RenderPairList.Keys[i])
                {
                    // The "body" slot always uses its part "1" and only swaps in
                    // BodyMaterials[bodyID]; setting sharedMaterial changes that source part's
                    // material for every user of it.
                    case "body":
                        index = pair.Keys.IndexOf("1");
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;
                    case "body1":
						if(!pair.Keys.Contains(bodyID.ToString()))
							continue;
                        index = pair.Keys.IndexOf(bodyID.ToString());
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;
                    case "body2":
						if(!pair.Keys.Contains(bodyID.ToString()))
							continue;
                        index = pair.Keys.IndexOf(bodyID.ToString());
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;
                    case "body3":
                        // Here and in the "belt" and "weapon" slots a part keyed by the ID must
                        // exist; IndexOf returns -1 otherwise and the list indexer throws.
                        index = pair.Keys.IndexOf(bodyID.ToString());
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;
                    case "body4":
                        index = pair.Keys.IndexOf(bodyID.ToString());
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;

                        
                    case "body5":
                        index = pair.Keys.IndexOf(bodyID.ToString());
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;
                    case "body6":
                        index = pair.Keys.IndexOf(bodyID.ToString());
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;
                    case "body7":
                        index = pair.Keys.IndexOf(bodyID.ToString());
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;
                    case "body8":
                        index = pair.Keys.IndexOf(bodyID.ToString());
                        render = pair.Renderers[index];
                        render.sharedMaterial = BodyMaterials[bodyID];
                        break;
                    case "belt":
                        index = pair.Keys.IndexOf(beltID.ToString());
                        render = pair.Renderers[index];
                        break;
                    case "bracer":
                        if (bracerID == 0)
                            continue;
                        index = pair.Keys.IndexOf(bracerID.ToString());
                        render = pair.Renderers[index];
                        break;
                    case "helmet":
						if(!pair.Keys.Contains(helmetID.ToString()))
							continue;
                        index = pair.Keys.IndexOf(helmetID.ToString());
                        render = pair.Renderers[index];
                        break;
                    case "mask":
                        if (maskID == 0)
                            continue;
                        index = pair.Keys.IndexOf(maskID.ToString());
                        render = pair.Renderers[index];
                        break;

                    case "weapon":
						index = pair.Keys.IndexOf(weaponID.ToString());
						render = pair.Renderers[index];
                        // Weapon 3 extras follow the chosen weapon each time the weapon slot is
                        // processed.
                        if (weaponID == 3)
                        {
                            foreach (GameObject obj in Weapon3Parts)
                            {
                                obj.SetActive(true);
                            }
                        }
                        else
                        {
                            foreach (GameObject obj in Weapon3Parts)
                            {
                                obj.SetActive(false);
                            }
                        }
						break;
                    default:
                        continue;
                }
                // An unknown slot name falls to the default branch and adds no part.
                CombineInstance instance = new CombineInstance();
                // Parts are added in slot order, and their materials and bones follow the same
                // order.
                instance.mesh = render.sharedMesh;
                combineList.Add(instance);

				materials.AddRange(render.sharedMaterials);
				foreach(Transform bone in render.bones)
				{
					// Each bone is replaced by the first same-named transform under this object; a
					// bone with no match is left out.
					foreach(Transform find in allTransforms)
					{
						if(find.name != bone.name)
							continue;
						bones.Add(find);
						break;
					}
				}
            }

            if(AlwaysHaveHelmet0)
            {
                if(helmetID != 0)
                {
                    int alwaysIndex = RenderPairList.Keys.IndexOf("helmet");
                    // The first renderer of the helmet slot is added alongside the chosen helmet;
                    // this needs a slot named "helmet", since IndexOf would return -1 otherwise.
                    SkinnedMeshRenderer alwaysRenderer = RenderPairList.Pairs[alwaysIndex].Renderers[0];
                    CombineInstance instance = new CombineInstance();
                    instance.mesh = alwaysRenderer.sharedMesh;
                    combineList.Add(instance);
                    materials.AddRange(alwaysRenderer.sharedMaterials);
                    foreach (Transform bone in alwaysRenderer.bones)
                    {
                        foreach (Transform find in allTransforms)
                        {
                            if (find.name != bone.name)
                                continue;
                            bones.Add(find);
                            break;
                        }
                    }
                }
            }

            renderer.sharedMesh = new Mesh();
            // With mergeSubMeshes false each part stays its own submesh in list order, which lines
            // submeshes up with the materials list; useMatrices false takes part vertices without
            // their transforms.
            renderer.sharedMesh.CombineMeshes(combineList.ToArray(), false, false);
			renderer.bones = bones.ToArray ();
			renderer.materials = materials.ToArray ();
            // Reading renderer.materials gives this renderer's own copies, so the tint does not
            // reach the source material assets.
            switch (color)
            {
                case 0:
                    foreach(Material mat in renderer.materials)
                    {
                        mat.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 0.5f));
                    }
                    break;
                case 1:
                    foreach(Material mat in renderer.materials)
                    {
                        mat.SetColor("_TintColor", new Color(169.0f / 256, 0.0f, 150.0f / 256, 0.5f));
                    }
                    break;
            }
		}		
    }
}
