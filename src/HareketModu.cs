//Joystickin hangi eksenlerde hareket edeceği: XveY iki eksende de, SadeceX yalnız x'te, SadeceY yalnız y'de
public enum HareketModu
{
    XveY,
    SadeceX,
    SadeceY
}
