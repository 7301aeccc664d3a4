/*
 * Draws a steering-wheel texture and turns it with the mouse. A press inside the texture grabs it,
 * dragging changes direksiyonEgim by the change in angle around the centre, and after release the
 * value returns to zero at a fixed rate. EgimiAl returns that value in degrees, clamped to plus or
 * minus maksimumDonusAcisi.
 */
using System;
using UnityEngine;

[Serializable]
public class Direksiyon : MonoBehaviour {
    public float maksimumDonusAcisi;
    public float direksiyonEbat;
    public Vector2 deltaPivot;
    public float direksiyonDuzelmeHizi;
    public Texture2D direksiyonTexture;
    private float direksiyonEgim;
    private bool direksiyonTutuluyor;
    private Rect direksiyonKonum;
    private Vector2 direksiyonMerkez;
    private float direksiyonEskiEgim;
    public Direksiyon() {
        this.maksimumDonusAcisi = 500;
        this.direksiyonEbat = 256;
        this.deltaPivot = Vector2.zero;
        this.direksiyonDuzelmeHizi = 200;
    }
    
    public virtual void Start() {
        this.direksiyonTutuluyor = false;
        // The rect uses GUI coordinates, where y grows downward; the centre is converted to screen
        // coordinates, where y grows upward, so it can be compared with Input.mousePosition.
        this.direksiyonKonum = new Rect(((Screen.width - this.direksiyonEbat)
                        - 525), ((Screen.height - this.direksiyonEbat)
                        - 75), this.direksiyonEbat, this.direksiyonEbat);
        this.direksiyonMerkez = new Vector2((this.direksiyonKonum.x + (this.direksiyonKonum.width * 0.5f)), ((Screen.height
                        - this.direksiyonKonum.y)
                        - (this.direksiyonKonum.height * 0.5f)));
        this.direksiyonEgim = 0;
    }
    
    public virtual float EgimiAl() {
        return this.direksiyonEgim;
    }
    
    public virtual void Update() {
        print(this.direksiyonEgim);
        if (this.direksiyonTutuluyor) {
            Vector2 direksiyonIstegi = Input.mousePosition;
            // Vector2.Angle gives an unsigned value from 0 to 180, so the side of the centre
            // decides the direction. Example: moving from straight above (0) to straight right
            // (90) lowers direksiyonEgim by 90.
            var egimAcisi = Vector2.Angle(Vector2.up, (direksiyonIstegi - this.direksiyonMerkez));
            if ((Vector2.Distance(direksiyonIstegi, this.direksiyonMerkez) > 20)) {
                if ((direksiyonIstegi.x > this.direksiyonMerkez.x)) {
                    this.direksiyonEgim = (this.direksiyonEgim - (egimAcisi - this.direksiyonEskiEgim));
                }
                else {
                    this.direksiyonEgim = (this.direksiyonEgim + (egimAcisi - this.direksiyonEskiEgim));
                }
            }
            if ((this.direksiyonEgim > this.maksimumDonusAcisi)) {
                this.direksiyonEgim = this.maksimumDonusAcisi;
            }
            else {
                if ((this.direksiyonEgim < -this.maksimumDonusAcisi)) {
                    this.direksiyonEgim = -this.maksimumDonusAcisi;
                }
            }
            this.direksiyonEskiEgim = egimAcisi;
            if (Input.GetMouseButtonUp(0)) {
                this.direksiyonTutuluyor = false;
            }
        }
        else {
            // The mouse y is flipped to test it against the rect in GUI space, and the starting
            // angle becomes the baseline, so the first frame of dragging adds no jump.
            if (Input.GetMouseButtonDown(0) && this.direksiyonKonum.Contains(new Vector2(Input.mousePosition.x, (Screen.height
                        - Input.mousePosition.y)))) {
                this.direksiyonTutuluyor = true;
                this.direksiyonEskiEgim = Vector2.Angle(Vector2.up, ((Vector2)(Input.mousePosition
                            - (Vector3)this.direksiyonMerkez)));
            }
            if (!Mathf.Approximately(0, this.direksiyonEgim)) {
                // The wheel returns at direksiyonDuzelmeHizi degrees per second: 200 times 0.02 s
                // gives 4, so 300 becomes 296, and any step larger than what remains snaps the
                // value to 0.
                var duzelmeAdimi = (this.direksiyonDuzelmeHizi * Time.deltaTime);
                if ((Mathf.Abs(duzelmeAdimi) > Mathf.Abs(this.direksiyonEgim))) {
                    this.direksiyonEgim = 0;
                }
                else {
                    if ((this.direksiyonEgim > 0)) {
                        this.direksiyonEgim = (this.direksiyonEgim - duzelmeAdimi);
                    }
                    else {
                        this.direksiyonEgim = (this.direksiyonEgim + duzelmeAdimi);
                    }
                }
            }
        }
    }
    
    public virtual void OnGUI() {
        var eskiKonum = GUI.matrix;
        // The wheel is drawn rotated by minus direksiyonEgim around its centre plus deltaPivot,
        // and the saved matrix is then restored so later GUI drawing is not rotated.
        GUIUtility.RotateAroundPivot(-this.direksiyonEgim, (this.direksiyonKonum.center + this.deltaPivot));
        GUI.DrawTexture(this.direksiyonKonum, this.direksiyonTexture);
        GUI.matrix = eskiKonum;
    }
}
