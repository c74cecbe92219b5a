/*
 * Static helpers that map pet data to UI resources. They give a display color per attribute
 * quality, sprite names built from pet or skill ids, and a frame sprite per pet quality. They also
 * open the skill-up and star-up popups, passing the old and new values under fixed hashtable keys.
 */
using IxdeZo.Data;
using FensaVel;
using FensaVel.UI;

public class PetUIUtil
{
    public PetUIUtil()
    {

    }

    /// <summary>
    /// Colors are RGB values divided by 255; any quality other than S, A, B or C gets the same
    /// color as S.
    /// </summary>
    public static UnityEngine.Color GetPetAttriColor(IxdeZo.Data.PetAssistAttriInfo attri)
    {
        switch (attri.QualityType)
        {
            case IxdeZo.Data.AttriQualityType.S:
                return new UnityEngine.Color(1f, 185f / 255f, 81f / 255f);
            case IxdeZo.Data.AttriQualityType.A:
                return new UnityEngine.Color(175f / 255f, 97f / 255f, 1f);
            case IxdeZo.Data.AttriQualityType.B:
                return new UnityEngine.Color(81f / 255f, 200f / 255f, 1f);
            case IxdeZo.Data.AttriQualityType.C:
                return new UnityEngine.Color(61f / 255f, 221f / 255f, 72f / 255f);
            default:
                return new UnityEngine.Color(1f, 185f / 255f, 81f / 255f);
        }
    }

    /// <summary>
    /// A PetID of 12 gives "p12".
    /// </summary>
    public static string GetPetIconName(IxdeZo.Data.PetInfo pet)
    {
        return "p" + pet.PetID.ToString();
    }

    /// <summary>
    /// Builds the name from the pet's id, so it matches the PetSkillInfo overload's result only
    /// when PetID equals PetSkillId.
    /// </summary>
    public static string GetPetSkillName(IxdeZo.Data.PetInfo pet)
    {
        return "cwjn_" + pet.PetID.ToString();
    }

    public static string GetPetSkillName(IxdeZo.Data.PetSkillInfo petSkill)
    {
        return "cwjn_" + petSkill.PetSkillId.ToString();
    }

    /// <summary>
    /// Frames run from kuang_2 for C up to kuang_5 for S; any other quality falls back to kuang_1.
    /// </summary>
    public static string GetPetFrameName(IxdeZo.Data.PetInfo pet)
    {
        switch (pet.ThisQuality)
        {
            case IxdeZo.Data.PetQualityType.C:
                return "kuang_2";
            case IxdeZo.Data.PetQualityType.B:
                return "kuang_3";
            case IxdeZo.Data.PetQualityType.A:
                return "kuang_4";
            case IxdeZo.Data.PetQualityType.S:
                return "kuang_5";
            default:
                return "kuang_1";
        }
    }

    /// <summary>
    /// The popup receives the two skills under the keys "OldSkill" and "NewSkill"; the star-up
    /// helper below uses "OldPet" and "NewPet" in the same way.
    /// </summary>
    public static void ShowPetSkillUp(IxdeZo.Data.PetSkillInfo oldSkill, IxdeZo.Data.PetSkillInfo newSkill)
    {
        System.Collections.Hashtable hash = MMUIHelper.Hash("OldSkill", oldSkill, "NewSkill", newSkill);
        MMUIManager.Instance.OpenWindow("CommonPetSkillUpPopup", hash);
    }

    public static void ShowPetStarUp(IxdeZo.Data.PetInfo oldPet, IxdeZo.Data.PetInfo newPet)
    {
        System.Collections.Hashtable hash = MMUIHelper.Hash("OldPet", oldPet, "NewPet", newPet);
        MMUIManager.Instance.OpenWindow("CommonPetStarUpPopup", hash);
    }
}
