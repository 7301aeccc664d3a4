/*
 * Drives a menu where touches pick one of two start options and one of two control modes, then
 * load the next scene. Each pair of GUI textures is kept so that exactly one of its two is active,
 * and the collect/free choice decides which scene to load. The static mode flag holds the control
 * choice for other scripts, and Start resets it to true each time the scene begins.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gamemode : MonoBehaviour
{
    public GUITexture collectgui;
    
    public GUITexture freegui;
    
    public GUITexture tiltgui;
    
    public GUITexture direksiongui;
    
    /// <summary>
    /// True while direksiongui is selected and false while tiltgui is. Because the field is static,
    /// its value stays after a scene load.
    /// </summary>
    [NonSerialized]
    public static bool mode;
    
    public GUIText drift;
    
    public AudioSource click;
    
    public virtual void Start()
    {
        this.direksiongui.guiTexture.active = true;
        this.tiltgui.guiTexture.active = false;
        this.collectgui.guiTexture.active = false;
        this.freegui.guiTexture.active = true;
        gamemode.mode = true;
    }
    
    public virtual void Update()
    {
        // Alpha follows a sine with a period of about 1.26 seconds, so the drift text pulses. For
        // half of each period the value is below zero.
        var alpha = Mathf.Sin(Time.time * 5);
        var driftColor = this.drift.color;
        driftColor.a = alpha;
        this.drift.color = driftColor;
        {
            var index = 0;
            {
                var touches = Input.touches;
                for (var count = touches.Length; index < count; index ++ )
                {
                    // Only touches that begin this frame count, so a held finger acts once. The
                    // tests are separate ifs rather than else-ifs, so one touch over two
                    // overlapping controls fires both, in the order written.
                    if (touches[index].phase == TouchPhase.Began && this.collectgui.HitTest(touches[index].position))
                    {
                        this.collectgui.guiTexture.active = true;
                        this.freegui.guiTexture.active = false;
                        this.click.Play();
                    }
                    
                    if (touches[index].phase == TouchPhase.Began && this.freegui.HitTest(touches[index].position))
                    {
                        this.collectgui.guiTexture.active = false;
                        this.freegui.guiTexture.active = true;
                        this.click.Play();
                    }
                    
                    if (touches[index].phase == TouchPhase.Began && this.direksiongui.HitTest(touches[index].position))
                    {
                        gamemode.mode = true;
                        this.direksiongui.guiTexture.active = true;
                        this.tiltgui.guiTexture.active = false;
                        this.click.Play();
                    }
                    
                    if (touches[index].phase == TouchPhase.Began && this.tiltgui.HitTest(touches[index].position))
                    {
                        gamemode.mode = false;
                        this.direksiongui.guiTexture.active = false;
                        this.tiltgui.guiTexture.active = true;
                        this.click.Play();
                    }
                    
                    // The scene to load depends on which option of the collect/free pair is active
                    // at the moment of the tap.
                    if (touches[index].phase == TouchPhase.Began && this.drift.HitTest(touches[index].position))
                    {
                        this.click.Play();
                        if (this.collectgui.guiTexture.active)
                        {
                            Application.LoadLevel("stagemenu");
                        }
                        else
                        {
                            Application.LoadLevel("choose level");
                        }
                        
                    }
                    
                }
                
            }
        }
    }
}
