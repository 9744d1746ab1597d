namespace RalreLor;

/// <summary>
/// Combined tension and shear check of anchors under the building-code menu: KEYID 1004 runs the
/// job of 604 through the same form.
/// </summary>
public class CALLAREL1004 : RALLAREN604
{
}
