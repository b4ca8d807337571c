using UnityEngine;

/// <summary>
/// The princess in the make-up scene (P001Scene adds it to "princess"): P002Role's role (her old
/// animator entity, the turn by drag that ResetLookAt undoes) with her eyelash material.
/// </summary>
public class P001Role : P002Role
{
    //睫毛材质 (princess_01 slot 4, see LoadDress)
    public Material GetEyelashMaterial()
    {
        return mLocationMaterialsObject[E_DressUpType.Eyelash].renderer.materials[4];
    }
}
