	using UnityEngine;

/// <summary>
/// Level settings loaded from XML: pass income target, mood payments, and time limits.
/// </summary>
public class GodClass : MyClass {
	
	public string[] ScNumber; // 用于存储 订单里所有的菜的信息
	public string[] CookBook; // 用于存储 刷菜菜单里所有的菜的信息

	public int Passclaim; // 该关卡需要通过收益通过

	public int happy;
	public int impatient;
	public int indignation;

	public int MaxNumber; // 这是时间上限
	public int PresNumber; // 这个是初始时间
	public int RefTime; // 这是最大的刷新时间

	public float timer; // 计时器
	public payment Interval_time; // 时间间隔

}
