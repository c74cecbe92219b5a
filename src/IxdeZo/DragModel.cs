using UnityEngine;

namespace IxdeZo
{
    /// <summary>
    /// A background that turns the model shown on it when the player drags across it.
    /// </summary>
    public class DragModel : MonoBehaviour
    {
        public GameObject DragedModel;

        public float RotateSpeed = 0.5f;

        /// <summary>
        /// Turns the dragged model around its vertical axis by the drag's horizontal distance.
        /// </summary>
        public void OnDrag(Vector2 delta)
        {
            if (this.DragedModel == null)
            {
                return;
            }
            this.DragedModel.transform.Rotate(0f, -delta.x * this.RotateSpeed, 0f);
        }
    }
}
