/*
 * Plays a sprite-sheet animation of _uvX columns by _uvY rows at _fps frames per second by setting
 * texture offset and scale on a material taken in Awake and destroyed in OnDestroy. Update drives
 * it from time since the last enable unless SetSelfUpdate(false) lets a caller feed Update_Impl.
 */
using UnityEngine;

public class AnimationSpriteSheet : MonoBehaviour
{
    Material _material;
    bool _selfUpdate = true;
 
    public float _uvX = 4;
    public float _uvY = 2;
    public float _fps = 24;
 
    float m_ElapsedTime;

    void Awake(){
        Renderer r = GetComponent<Renderer>();
        if( null != r && null != r.material)
        {
            _material = r.material;
        }

    }

    void OnEnable()
    {
        m_ElapsedTime = 0;
    }

    void OnDisable()
    {
    }

    void OnDestroy()
    {
        if( null != _material )
        {
            Destroy (_material);
            _material = null;
        }
    }

    public void SetSelfUpdate(bool isSelf)
    {
        _selfUpdate = isSelf;
    }

    void Update () {
        if( _selfUpdate == false )
            return;
        
        m_ElapsedTime += Time.deltaTime;
        Update_Impl (m_ElapsedTime);
    }

    public void Update_Impl (float fTime)
    {
        if( null == _material)
            return;


        // Example with 4 × 2 cells at 24 fps: at 0.25 s the frame index is 6, so column 6 % 4 = 2
        // and row 1, giving offset (0.5, 0.5) and scale (0.25, 0.5).
        float index = fTime  * _fps;
        Vector2 size = new Vector2 (1/_uvX, 1/_uvY);

        float uIndex = (int)(index % _uvX);
        float vIndex = (int)(index / _uvX);

        Vector2 offset = new Vector2( uIndex * size.x, vIndex * size.y);

        _material.SetTextureOffset ("_MainTex", offset);
        _material.SetTextureScale ("_MainTex", size);
    }
}
