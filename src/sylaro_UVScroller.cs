using UnityEngine;

public class sylaro_UVScroller : MonoBehaviour
{
	public int targetMaterialSlot = 0;
	private Renderer myrender;
	public float speedX = 0.0f;
	public float speedY = 0.5f;
	private float timeWentX, timeWentY;
	
	void Start ()
	{
		myrender = GetComponent<Renderer>();
	}
	void Update ()
	{
		timeWentY += Time.deltaTime * speedY;
		timeWentX += Time.deltaTime * speedX;
		// Offsets grow every frame. At speedY 0.5 the texture moves half its height per second.
		// Renderer.materials acts on this object's own material instances; the slot picks which one scrolls.
		myrender.materials[targetMaterialSlot].SetTextureOffset ("_MainTex", new Vector2(timeWentX, timeWentY));
	}
}
