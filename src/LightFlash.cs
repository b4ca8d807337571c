/*
 * Animates one material property over time. Update turns the clock into a 0→1→0 ping-pong value,
 * and UpdateMaterial maps that value to a gradient colour, a curve float, a lerped vector or one
 * of two textures. The result is written to the property named targetName on a material taken once
 * in Start from the object's Renderer or Projector.
 */
using UnityEngine;

public class LightFlash : MonoBehaviour {
    public bool timeEffect = true;
    public float speed = 1;

    public TargetType targetType;
    public string targetName = "_Color";

    [Header("Color")]
    public Gradient colorGradient;

    [Header("Float")]
    public AnimationCurve floatCurve = AnimationCurve.Linear(0, 0, 1, 1);


    [Header("Vector4")]
    public Vector4 vectorFrom = Vector4.zero;
    public Vector4 vectorTo = Vector4.one;

    [Header("Texture")]
    public Texture textureLow;
    public Texture textureHigh;
    public float threshold = 0.5f;

    public int materialIndex = 0;

    Material material;

    void Start()
    {
        // Renderer.materials returns per-renderer instances, so edits do not reach the shared
        // asset; materialIndex must be inside that array.
        if (!material && GetComponent<Renderer>())
            material = GetComponent<Renderer>().materials[materialIndex];

        if (!material && GetComponent<Projector>())
            material = GetComponent<Projector>().material;

        if (!material)
        {
            Debug.LogError("No Material");
            // With no material found, Update is switched off, so UpdateMaterial never runs against
            // a null material.
            timeEffect = false;
            return;
        }

        UpdateMaterial(0);
    }
    void Update()
    {
        if (timeEffect)
        {
            // PingPong with length 1 rises and falls with a period of 2/speed. For example, at
            // speed 1, fixedTime 1.5 gives 0.5 and fixedTime 2.0 gives 0.
            float param = Mathf.PingPong(Time.fixedTime * speed, 1);
            UpdateMaterial(param);
        }
    }

    void UpdateMaterial(float param)
    {
        switch (targetType)
        {
            case TargetType.Color:
                material.SetColor(targetName, colorGradient.Evaluate(param));
                break;

            case TargetType.Float:
                material.SetFloat(targetName, floatCurve.Evaluate(param));
                break;

            case TargetType.Vector:
                material.SetVector(targetName, Vector4.Lerp(vectorFrom, vectorTo, param));
                break;

            case TargetType.Texture:
                // Textures switch at threshold rather than blending; with 0.5 the high texture
                // shows for half of each period.
                material.SetTexture(targetName, param < threshold ? textureLow : textureHigh);
                break;
        }
    }
}
