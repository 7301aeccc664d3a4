/*
 * Toggles a sound on/off icon and plays or pauses an engine AudioSource when the SOUND object is
 * tapped. Awake looks up that object before Start shows the on icon and starts the engine. From
 * then on, the icon texture is the only record of the sound state.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class sound : MonoBehaviour
{
    public Texture2D soundon;
    
    public GUITexture SOUND;
    
    public Texture2D soundoff;
    
    public AudioSource Engine;
    
    public virtual void Start()
    {
        this.guiTexture.texture = this.soundon;
        this.Engine.Play();
    }
    
    public virtual void Awake()
    {
        // This needs an object named SOUND with a GUITexture in the scene, or the lookup fails
        // here.
        this.SOUND = GameObject.Find("SOUND").guiTexture;
    }
    
    public virtual void Update()
    {
        {
            var index = 0;
            {
                var touches = Input.touches;
                for (var count = touches.Length; index < count; index ++ )
                {
                    // The hit test uses the SOUND object, but the texture that changes is this
                    // object's own.
                    if (touches[index].phase == TouchPhase.Began && this.SOUND.HitTest(touches[index].position))
                    {
                        // Any texture other than soundoff counts as on, so a tap then switches to
                        // off.
                        if (this.guiTexture.texture == this.soundoff)
                        {
                            this.guiTexture.texture = this.soundon;
                            this.Engine.Play();
                        }
                        else
                        {
                            this.guiTexture.texture = this.soundoff;
                            this.Engine.Pause();
                        }
                        
                    }
                    
                }
                
            }
        }
    }
}
