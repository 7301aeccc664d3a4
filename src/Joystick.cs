/*
 * Turns one on-screen touch into a 2D stick value that other scripts read from sonuc. Start fixes
 * the stick's base rectangle and centre, or in dynamic mode leaves it hidden until a touch on the
 * right half of the screen places it under the finger. Update claims one finger per press, keeps
 * it while it stays down, and passes its moves to JoystickKimildat, which clamps the knob to a
 * circle and writes sonuc. When the finger is gone, Update zeroes sonuc and, in dynamic mode,
 * fades the stick out. OnGUI draws in GUI coordinates, so touch y values are flipped with
 * Screen.height throughout.
 */
using UnityEngine;

[System.Serializable]
public class Joystick : MonoBehaviour
{
    public Texture2D joystickTexture;
    public int joystickEbat = 128;
    /// <summary>
    /// Knob travel limit in pixels from merkezNoktasi; also the divisor that scales sonuc into
    /// -1..1.
    /// </summary>
    public int hareketAlaniYaricap = 128;
    public HareketModu hareketEkseni;

    public bool dinamikKonumlandir;
    /// <summary>
    /// A negative margin means it is derived from the percentages below; Start replaces both
    /// margins when either one is negative.
    /// </summary>
    public int solBoslukPixel = -1;
    public int asagiBoslukPixel = -1;

    public float solBoslukYuzde = 15;
    public float asagiBoslukYuzde = 15;

    private Rect joystickRect;
    private Rect joystickGorunumRect;
    private Vector2 merkezNoktasi;

    /// <summary>
    /// Alpha used by OnGUI, kept in 0..1; dynamic mode changes it by 5 per second, so a full fade
    /// takes 0.2 s.
    /// </summary>
    private float gorunurluk = 1;

    /// <summary>
    /// fingerId of the touch driving the stick, or -1 when no finger holds it.
    /// </summary>
    private int parmakId = -1;

    [HideInInspector]
    public Vector2 sonuc = Vector2.zero;

    public virtual void Start()
    {
        if (dinamikKonumlandir == false)
        {
            //Eğer boşluk ölçüsü verilmediyse de yüzdesini hesaplayıp ekranda bu yüzden kadar bosluk
            // olmasını sağlayalım
            if (solBoslukPixel < 0 || asagiBoslukPixel < 0)
            {
                // Example at 1280x720 with 15%: 192 px left margin and 108 px bottom margin, so
                // the rect sits at (192, 484) with size 128 and centre (256, 548).
                solBoslukPixel = (int)((Screen.width * solBoslukYuzde) / 100);
                asagiBoslukPixel = (int)((Screen.height * asagiBoslukYuzde) / 100);
            }

            // GUI y grows downward, so the bottom margin is measured up from Screen.height.
            joystickRect = new Rect(solBoslukPixel, Screen.height - asagiBoslukPixel - joystickEbat,
                                    joystickEbat, joystickEbat);
            joystickGorunumRect = joystickRect;

            //Burda ise joysticke ilk basıldığı zaman neresinin merkez olacağını belirliyoruz
            merkezNoktasi = new Vector2(joystickRect.x + joystickEbat / 2, joystickRect.y + joystickEbat / 2);
        }
        else
        {
            // A dynamic stick starts invisible with an empty draw rect until a touch places it.
            gorunurluk = 0;
            joystickGorunumRect = new Rect();
        }
    }

    // Bu alanda joystickin(elimizi değersek ona) kimildamasını yacağız
    public virtual void Update()
    {
        // Set when the tracked finger, or a newly claimed one, is still on screen this frame.
        bool tamam = false;
        foreach (Touch parmak in Input.touches)
        {
            // Only one finger is claimed; while one is held, every other touch is ignored.
            if (parmakId == -1)
            {
                //Ekrana basılan yeni dokunusu algılıyoruz
                if (parmak.phase == TouchPhase.Began)
                {
                    if (dinamikKonumlandir)
                    {
                        // The position is passed already flipped to GUI space, but only its x is
                        // tested.
                        if (JoystickOlusturulsunMu(new Vector2(parmak.position.x,
                                                              Screen.height - parmak.position.y)))
                        {
                            parmakId = parmak.fingerId;
                            tamam = true;
                            joystickRect =
                                new Rect(parmak.position.x - joystickEbat / 2,
                                         Screen.height - parmak.position.y - joystickEbat / 2, joystickEbat, joystickEbat);
                            joystickGorunumRect = joystickRect;
                            // JoystickKimildat is not called here, so sonuc stays zero until the
                            // finger first moves.
                            merkezNoktasi = new Vector2(parmak.position.x, joystickRect.y + joystickEbat / 2);
                        }
                    }
                    else
                    {
                        // Joystick çizilen alanın içerisine birkez dokununca foknsiyonumuzu gerçekleştirelim
                        if (joystickRect.Contains(new Vector2(parmak.position.x, Screen.height - parmak.position.y)))
                        {
                            parmakId = parmak.fingerId;
                            // Static mode moves the knob at once, so a press away from the centre
                            // already gives a value.
                            JoystickKimildat(parmak.position);
                            tamam = true;
                        }
                    }
                }
            }
            else if (parmakId == parmak.fingerId)
            {
                tamam = true;

                // A stationary touch keeps the stick held but leaves the knob and sonuc as they
                // were.
                if (parmak.phase == TouchPhase.Moved)
                {
                    JoystickKimildat(parmak.position);
                }
            }
        }
        //Kullanıcı elini joysticten çektiyi zaman
        if (!tamam)
        {
            // Releasing snaps the knob back to the base rect and zeroes the output.
            parmakId = -1;
            sonuc = Vector2.zero;
            joystickGorunumRect = joystickRect;
            if (dinamikKonumlandir)
            {
                gorunurluk -= Time.deltaTime * 5;
                if (gorunurluk < 0) gorunurluk = 0;
            }
        }
        else
        {
            if (dinamikKonumlandir)
            {
                gorunurluk += Time.deltaTime * 5;
                if (gorunurluk > 1) gorunurluk = 1;
            }
        }
    }

    //joystiki kimildatacağımız fonksiyon
    public virtual void JoystickKimildat(Vector2 pozisyon)
    {
        // pozisyon arrives in screen space with its origin at the bottom left. Its y is converted
        // to GUI space, or pinned to the centre when hareketEkseni is SadeceX so that only x can
        // move.
        if (hareketEkseni == HareketModu.SadeceX) pozisyon.y = merkezNoktasi.y;
        else pozisyon.y = Screen.height - pozisyon.y;

        if (hareketEkseni == HareketModu.SadeceY) pozisyon.x = merkezNoktasi.x;

        //Joystickin max hareket alanı yaricapini ifade ediyoruz
        if (Vector2.Distance(pozisyon, merkezNoktasi) > hareketAlaniYaricap)
        {
            Vector2 yon = (pozisyon - merkezNoktasi).normalized;
            pozisyon = merkezNoktasi + yon * hareketAlaniYaricap;
        }
        
        // joystickEbat / 2 is integer division, so an odd size rounds the half-size down.
        joystickGorunumRect.x = pozisyon.x - joystickEbat / 2;
        joystickGorunumRect.y = pozisyon.y - joystickEbat / 2;

        // Each axis ends up in -1..1 and the vector length is at most 1. y is negated so that
        // dragging up gives a positive value.
        sonuc = new Vector2((pozisyon.x - merkezNoktasi.x) / hareketAlaniYaricap,
                            -(pozisyon.y - merkezNoktasi.y) / hareketAlaniYaricap);
    }

    // Hangi taraftan joystick oluşacak onu kontrol edelim
    public virtual bool JoystickOlusturulsunMu(Vector2 pozisyon)
    {
        // The test is strictly past the middle, so a touch at exactly half the width creates no
        // stick.
        if (pozisyon.x > Screen.width / 2) return true;
        return false;
    }

    //Joistiki ekranda çizelim
    public virtual void OnGUI()
    {
        //joistik png’sinin alfa değerini görünürlüğe göre ayarlayalım
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, gorunurluk);
        GUI.DrawTexture(joystickGorunumRect, joystickTexture);
        // Restores full alpha so GUI drawn after this is not faded.
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
    }
}
