namespace RalreLor;

/// <summary>
/// Bonded-bar strength and anchorage length under the building-code menu: KEYID 1007 runs the job
/// of 607 through the same form.
/// </summary>
public class CALLAREL1007 : RALLAREN607
{
}
