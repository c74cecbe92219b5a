/*
 * Forwards OnSkill calls on its GameObject to the serialized PetCpt.
 */
using UnityEngine;
using IxdeZo.Role;

public class PetSkillEventListener : MonoBehaviour
{
    [SerializeField]
    PetCpt _petCpt;

    public void OnSkill()
    {
        _petCpt.OnSkill();
    }
}
