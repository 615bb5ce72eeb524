/*
 * Sets or clears the sprite on UI Button and Image components, loading sprites from Resources by a
 * given path or by the button's own object name, and parses strings into the foodshi enum. The two
 * nested structs only group a GameObject with Image slots and hold no logic.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class ButtonClass : MyClass {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	#region 给按钮换图
	//把按钮的图片设为空
	public void ClearImage(UnityEngine.UI.Button bt)
	{
		Image image = bt.GetComponent<Image>();
		image.sprite = null;
		
	}
	
	public void ClearImage(UnityEngine.UI.Image bt)
	{
		bt.sprite = null;
	}
	//给按钮附加路径下的图片   path相对于Resources文件夹的路径
	public void GiveImage(UnityEngine.UI.Button bt, string path) {
		
		bt.GetComponent<Image>().sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
		
	}
	//给按钮附加路径下的图片   path相对于Resources文件夹的路径
	public void GiveImage(GameObject bt, string path) {
		
		bt.GetComponent<Image>().sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
		
	}
	
	//根据名称自动寻找路径并附加图片
	public void GiveImage(UnityEngine.UI.Button bt)
	{
		// A button whose object is named Salt loads UI/peiliao/Salt; if no sprite is found there,
		// the cast leaves the sprite null.
		string path = "UI/peiliao/" + bt.gameObject.name;
		bt.GetComponent<Image>().sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
		
	}
	public foodshi Myfoodshi(string name)
	{
		return (foodshi)Enum.Parse(typeof(foodshi), name, true);
	}
	
	//给图片附加路径下的图片 name为相对于Resources文件夹的资源路径
	public void GiveImage(UnityEngine.UI.Image bt,string name)
	{
		bt.sprite = null;
		bt.sprite = Resources.Load(name, typeof(Sprite)) as Sprite;
	}
	
	
	public struct FoodPeifang
	{
		public GameObject pat;
		public Image food;
		
		public foodpei[] foods;
		
	}
	
	public struct foodpei
	{
		public Image foodname;
	}
	
	
	#endregion
}
