/*
 * Flips this object's GUI texture between two images each time a touch begins on it. The texture
 * shown is the only state it keeps, and Start sets it to ilerivites.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class vites : MonoBehaviour
{
    public Texture2D ilerivites;
    
    public GUITexture md;
    
    public Texture2D gerivites;
    
    public virtual void Start()
    {
        this.guiTexture.texture = this.ilerivites;
    }
    
    public virtual void Awake()
    {
        // This needs an object named vites with a GUITexture; the md reference is not read again
        // in the code shown.
        this.md = GameObject.Find("vites").guiTexture;
    }
    
    public virtual void Update()
    {
        {
            var index = 0;
            {
                var touches = Input.touches;
                for (var count = touches.Length; index < count; index ++ )
                {
                    // Each touch that begins on the texture flips it once, so two touches
                    // beginning in the same frame flip it twice.
                    if (touches[index].phase == TouchPhase.Began && this.guiTexture.HitTest(touches[index].position))
                    {
                        if (this.guiTexture.texture == this.gerivites)
                        {
                            this.guiTexture.texture = this.ilerivites;
                        }
                        else
                        {
                            this.guiTexture.texture = this.gerivites;
                        }
                        
                    }
                    
                }
                
            }
        }
    }
}
