using UnityEngine;
using UnityEngine.UI;
public class UvMove : MonoBehaviour {
	Material Animate1;
	private float UVx;//set the X Frame
	private float UVy;//set the Y Frame
	private float Offset_x;
	private float Offset_y;
	private float U_time;
	private float UV_times;
	private float OFx;
	private float OFy;
	private float OFtime;

	// Use this for initialization
	void Start () {
		Material mat;
		float tims;
		if(gameObject.name=="ZZ")
		{
			mat = gameObject.GetComponent<RawImage>().material;
			tims = GoGame.langtime();
		}
		else if(gameObject.layer == 5)
		{

			// Layer 5 is Unity's built-in UI layer, so these objects draw through a RawImage.
			mat = gameObject.GetComponent<RawImage>().material;
			tims  = 0.1f;
		}
		else
		{
			mat = this.gameObject.renderer.material;
			tims = 0.1f;
		}
		// A 4x4 sheet gives scale 0.25 each way; the first frame sits at offset (0, 0.75), the
		// top-left cell.
		this.Uv_init(mat,new Vector2(4,4),tims);

	}
	
	// Update is called once per frame
	void Update () {
		this.Uv_Update();
	}
	
	/*
	作用：设置初始数据
	  
	myMat：material
	UVxy：u v 方向 序列
	time: 间隔时间
	*/
	public void Uv_init(Material myMat,Vector2 UVxy,float time)
	{
		UV_times = 0;
		Animate1 = myMat;

		UVx = UVxy.x;
		UVy = UVxy.y;
		U_time = time;
		Offset_x = 1/UVx;
		Offset_y = 1/UVy;
		//改变size
		Animate1.mainTextureScale = new Vector2(Offset_x,Offset_y);
		//swith picture
		OFtime = time;
		OFx = 0;
		OFy = 1-Offset_y;
		Animate1.mainTextureOffset = new Vector2(OFx, OFy);
	}
	/*
	 作用：每一帧调用
	*/
	public void Uv_Update()
	{
		
		UV_times+= Time.deltaTime;
		this.Uv_xoff();
		Animate1.mainTextureOffset = new Vector2(OFx, OFy);
	}
	/*
	 作用：偏移图片
	*/
	private void Uv_xoff()
	{
		// OFtime grows by U_time per step, so at most one frame advances per Update.
		if(UV_times>OFtime)
		{
			OFx +=Offset_x;
			OFtime +=U_time;
			// The 0.1 margin counts OFx of 0.9 or more as past the last column.
			if(OFx+0.1f>1||OFx+0.1f==1)
			{
				OFy -= Offset_y;
				OFx = 0;
			}
			if(OFy<0)
			{
				OFy = 1-Offset_y; 
			}
		}
	}
}
