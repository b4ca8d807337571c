using UnityEngine;

namespace TORVILOR
{
    /// <summary>
    /// Spring bones of a hair or cloth piece. Here it keeps its settings only: whether the springs
    /// run, their dynamic ratio and their scale.
    /// </summary>
    public class SpringSkeleton : MonoBehaviour
    {
        public float DynamicRatio = 1.0f;

        protected bool mIsEnable = true;
        protected float mScale = 1.0f;

        public void SetEnable(bool enable)
        {
            mIsEnable = enable;
        }

        public void SetScale(float scale)
        {
            mScale = scale;
        }
    }
}
