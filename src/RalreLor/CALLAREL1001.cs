namespace RalreLor;

/// <summary>
/// Anchor tension and shear under the building-code menu: KEYID 1001 to 1003 run the jobs of
/// 601 to 603 through the same form.
/// </summary>
public class CALLAREL1001 : RALLAREN601
{
}
