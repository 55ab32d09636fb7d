/*
 * Scrolls the renderer's texture along v at _fSpeed units per second of game time; FixedUpdate
 * drives it unless SetSelfUpdate(false) hands control to a caller of Update_Impl.
 */
using UnityEngine;

public class AnimationScrollTexture : MonoBehaviour
{
    Material _material;
    public float _fSpeed = 0.25f;
    bool _selfUpdate = true;

    void OnEnable()
    {
        Renderer r = GetComponent<Renderer>();
        if( null != r && null != r.material)
        {
            _material = r.material;
        }
    }

    /// <summary>
    /// Dropping the reference makes Update_Impl do nothing until OnEnable fetches the material
    /// again.
    /// </summary>
    void OnDisable()
    {
        if( null != _material )
        {
            _material = null;
        }
    }

    void OnDestroy()
    {
        // The instance that renderer.material made in OnEnable is released with the object.
        Renderer r = GetComponent<Renderer>();
        if( null != r && null != r.material)
        {
            Destroy (r.material);
        }
    }

    public void SetSelfUpdate(bool isSelf)
    {
        _selfUpdate = isSelf;
    }

    void FixedUpdate () {
        if( _selfUpdate == false )
            return;

        Update_Impl (Time.time);
    }

    public void Update_Impl (float fTime)
    {
        if( null != _material)
        {
            // The offset is absolute, not accumulated: at speed 0.25 and time 4 it is -1, one full
            // texture height.
            float offsetY = fTime * -_fSpeed;
            _material.mainTextureOffset = new Vector2 (0f, offsetY);
        }
    }
}
