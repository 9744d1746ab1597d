namespace RalreLor;

/// <summary>
/// Anchor action values under the building-code menu: KEYID 1005 and 1006 run the jobs of 605
/// and 606 through the same form.
/// </summary>
public class CALLAREL1005 : RALLAREN605
{
}
