/*
 * Touch version of the on-screen steering wheel. A finger that begins inside the texture is
 * tracked by fingerId, and its change in angle around the centre turns the wheel. When no finger
 * holds the wheel, the value returns to zero at a fixed rate. EgimiAl gives CarControl that value
 * with its sign flipped and scaled to between -1 and 1.
 */
using System;
using UnityEngine;

[Serializable]
public class DireksiyonAndroid : MonoBehaviour {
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
    private int parmakId;
    public DireksiyonAndroid() {
        this.maksimumDonusAcisi = 500;
        this.deltaPivot = Vector2.zero;
        this.direksiyonDuzelmeHizi = 200;
        this.parmakId = -1;
    }
    
    public virtual void Start() {
        // Size follows the screen: a height of 1000 gives a 400-pixel wheel, placed 10 pixels from
        // the left edge and flush with the bottom.
        this.direksiyonEbat = (Screen.height / 2.5f);
        this.direksiyonTutuluyor = false;
        this.direksiyonKonum = new Rect(10, (Screen.height - this.direksiyonEbat), this.direksiyonEbat, this.direksiyonEbat);
        this.direksiyonMerkez = new Vector2((this.direksiyonKonum.x + (this.direksiyonKonum.width * 0.5f)), ((Screen.height
                        - this.direksiyonKonum.y)
                        - (this.direksiyonKonum.height * 0.5f)));
        this.direksiyonEgim = 0;
    }
    
    public virtual float EgimiAl() {
        // Example: direksiyonEgim -250 with the default limit of 500 returns 0.5.
        return (-this.direksiyonEgim / this.maksimumDonusAcisi);
    }
    
    public virtual void Update() {
        print(this.direksiyonEgim);
        if (this.direksiyonTutuluyor) {
            var direksiyonIstegi = new Vector2();
            var i = 0;
            var data = Input.touches;
            var len = data.Length;
            // Only the tracked finger supplies the position, and if that finger is absent this
            // frame the position stays (0, 0). An Ended or Canceled finger still moves the wheel
            // this frame before the hold stops.
            while ((i < len)) {
                if ((data[i].fingerId == this.parmakId)) {
                    direksiyonIstegi = data[i].position;
                    if (((data[i].phase == TouchPhase.Canceled) || (data[i].phase == TouchPhase.Ended))) {
                        this.direksiyonTutuluyor = false;
                    }
                }
                i = (i + 1);
            }
            // Vector2.Angle is unsigned, so the finger's side of the centre picks the direction,
            // and within 20 pixels of the centre no turn is applied.
            var egimAcisi = Vector2.Angle(Vector2.up, (direksiyonIstegi - this.direksiyonMerkez));
            if ((Vector2.Distance(direksiyonIstegi, this.direksiyonMerkez) > 20)) {
                if ((direksiyonIstegi.x > this.direksiyonMerkez.x)) {
                    this.direksiyonEgim = (this.direksiyonEgim - (egimAcisi - this.direksiyonEskiEgim));
                }
                else {
                    this.direksiyonEgim = (this.direksiyonEgim + (egimAcisi - this.direksiyonEskiEgim));
                }
            }
            // The value is clamped to plus or minus maksimumDonusAcisi, which keeps EgimiAl
            // between -1 and 1.
            if ((this.direksiyonEgim > this.maksimumDonusAcisi)) {
                this.direksiyonEgim = this.maksimumDonusAcisi;
            }
            else {
                if ((this.direksiyonEgim < -this.maksimumDonusAcisi)) {
                    this.direksiyonEgim = -this.maksimumDonusAcisi;
                }
            }
            this.direksiyonEskiEgim = egimAcisi;
        }
        else {
            {
                var i = 0;
                var data = Input.touches;
                var len = data.Length;
                while ((i < len)) {
                    // Touch y is flipped into GUI space for the rect test; if several touches
                    // begin inside the rect in one frame, the last one becomes the tracked finger
                    // and sets the baseline angle.
                    if ((data[i].phase == TouchPhase.Began) && this.direksiyonKonum.Contains(new Vector2(data[i].position.x, (Screen.height
                                    - data[i].position.y)))) {
                        this.direksiyonTutuluyor = true;
                        this.direksiyonEskiEgim = Vector2.Angle(Vector2.up, (data[i].position - this.direksiyonMerkez));
                        this.parmakId = data[i].fingerId;
                    }
                    i = (i + 1);
                }
            }
            // The return to zero also runs in the frame a grab happens, at direksiyonDuzelmeHizi
            // degrees per second, and snaps to 0 when the step exceeds what remains.
            if (!Mathf.Approximately(0, this.direksiyonEgim)) {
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
        GUIUtility.RotateAroundPivot(-this.direksiyonEgim, (this.direksiyonKonum.center + this.deltaPivot));
        GUI.DrawTexture(this.direksiyonKonum, this.direksiyonTexture);
        GUI.matrix = eskiKonum;
    }
}
